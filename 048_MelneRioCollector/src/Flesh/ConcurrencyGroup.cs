/*
 * A named concurrency group identified by a Guid, holding a grade and an optional origin id. Its
 * task scheduler is created on first access from the grade passed to the constructor. Setting
 * ConcurrencyGrade to a new value updates the field first and then writes it to the matching
 * ConcurrencyGroup row.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

using MelneRio.Collector.Common;
using MelneRio.Collector.Common.Concurrency;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Internal;

namespace MelneRio.Collector.Flesh;

public class ConcurrencyGroup
    : Right, IConcurrencyGroup, Internal.IConcurrencyGroup
{
    public Guid Id
    {
        get { return Id_; }
    }

    public string Name
    {
        get { return Name_; }
    }

    public int ConcurrencyGrade
    {
        get { return Grade_; }
        set
        {
            // An equal value skips the database write. If Single finds no row, or several rows,
            // for the Uid, or the save fails, the exception is swallowed and the in-memory grade
            // keeps the new value.
            if (Grade_ != value)
            {
                Grade_ = value;

                try
                {
                    using Context ctx = new(GetCollectorInstance.ConnectionString);
                    ctx
                        .ConcurrencyGroup
                        .Single(group => group.Uid == Id_)
                        .Grade = value;

                    ctx.SaveChanges();
                }
                catch(Exception)
                {
                }
            }
        }
    }

    public TaskScheduler Scheduler
    {
        get { return Scheduler_.Value; }
    }

    public Guid? Origin
    {
        get { return Origin_; }
    }

    public ConcurrencyGroup(Guid id, string name, int grade, Guid? origin)
    {
        Id_ = id;
        Name_ = name;
        Grade_ = grade;
        Origin_ = origin;

        Scheduler_ = new(() => new(grade));
    }

    private Guid Id_ = Guid.Empty;
    private string Name_;
    private int Grade_;
    private Guid? Origin_ = Guid.Empty;

    private Lazy<LimitedScheduler> Scheduler_;
}
