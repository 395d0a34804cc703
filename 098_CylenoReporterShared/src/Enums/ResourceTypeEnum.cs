/*
 * Byte-backed file kinds named by lower-case extension, so ToString gives the bare extension; jpeg
 * and jpg, and htm and html, stay separate values.
 */
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum ResourceTypeEnum : byte
    {
        js = 0,
        css = 1,
        gif = 2,
        png = 3,
        jpeg = 4,
        jpg = 5,
        xml = 6,
        rdl = 7,
        zip = 8,
        xls = 9,
        doc = 10,
        rtf = 11,
        pdf = 12,
        vsd = 13,
        docx = 14,
        xlsx = 15,
        txt = 16,
        htm = 17,
        html = 18,
        vmr = 19,
        csv = 20,
        bmp = 21,
        svg = 22,
        ico = 23,
    }
}
