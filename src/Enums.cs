/*
 * Converts strings to enum-like values. ToEnum sends five skill and drama types to their own
 * ForName lookups and gives any other type to Enum.Parse; ToEnums splits a delimited string and
 * converts each piece through ToEnum. GetName and GetValues are thin wrappers over ToString and
 * Enum.GetValues.
 */
using System;
using System.Collections.Generic;
using bralania.god.skill;
using bralania.god.drama;

public static class Enums
{
    public static T ToEnum<T>(this string name)
    {
        object type;
        var t = typeof(T);
        // These five types are tested first because they are converted by their own ForName rather
        // than Enum.Parse; each result is held as object and cast back to T at the end.
        if (t == typeof(BuffType))
        {
            type = BuffType.ForName(name);
        }
        else if (t == typeof(BuffStatusType))
        {
            type = BuffStatusType.ForName(name);
        }
        else if (t == typeof(DramaActionType))
        {
            type = DramaActionType.ForName(name);
        }
        else if (t == typeof(DramaCriteriaType))
        {
            type = DramaCriteriaType.ForName(name);
        }
        else if (t == typeof(ScanMode))
        {
            type = ScanMode.ForName(name);
        }
        else
        {
            // Enum.Parse here is case-sensitive and throws when T is not an enum or the name
            // matches no member.
            type = Enum.Parse(typeof(T), name);
        }
        return (T)type;
    }

    public static ICollection<T> ToEnums<T>(this string name, char separator = ',')
    {
        if (name != null)
        {
            // Pieces are passed on untrimmed, so "A, B" hands " B" to the parser as the second
            // piece.
            var _state = name.Split(separator);
            var _ret = new T[_state.Length];
            for (var i = 0; i < _state.Length; i++)
            {
                _ret[i] = _state[i].ToEnum<T>();
            }
            return _ret;
        }
        // A null string yields an empty array rather than an exception; an empty string still
        // splits into one empty piece.
        return new T[0];
    }

    public static string GetName(this Enum e)
    {
        return e.ToString();
    }

    public static IEnumerable<T> GetValues<T>()
    {
        // For an enum T the Array from Enum.GetValues has element type T, so the cast to
        // IEnumerable<T> succeeds.
        return (IEnumerable<T>)Enum.GetValues(typeof(T));
    }
}
