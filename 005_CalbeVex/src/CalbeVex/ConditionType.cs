/*
 * Lists the comparison operators for conditions in three groups (string, numeric and date), stored
 * as bytes counted from equals = 0, so numequals is 7 and dateequals is 13.
 */
using System;

namespace CalbeVex
{
    public enum ConditionType : Byte
    {

        //строковые операторы
        equals = 0,
        notequals,
        startswith,
        endswith,
        contains,
        notcontains,
        match,

        //математические операторы
        numequals,
        numnotequals,
        nummore,
        numless,
        nummoreequals,
        numlessequals,

        //операторы даты
        dateequals,
        datenotequals,
        datemore,
        dateless,
        datemoreequals,
        datelessequals

    }


}
