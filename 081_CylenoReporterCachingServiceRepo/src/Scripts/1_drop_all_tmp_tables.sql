-- public.drop_all_tmp_tables(): drops every table of the tmp schema, the per-session tables of the report
-- resources. DatabaseUpdater calls it on each start, after it has made sure the tmp schema exists.
CREATE OR REPLACE FUNCTION public.drop_all_tmp_tables() RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'tmp' LOOP
        EXECUTE format('DROP TABLE IF EXISTS tmp.%I CASCADE', t.tablename);
    END LOOP;
END
$$;
