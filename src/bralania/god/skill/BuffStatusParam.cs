/*
 * Stores a calculation mode, six float constants and six strings, serialized under ProtoEx field
 * numbers 1 to 13. Each value lives in a backing field that is null until assigned, so set and
 * unset slots can be told apart. C1–C6 and S1–S6 read and write those fields directly. CList and
 * StringList return only the assigned values, in slot order, through one shared ValueList.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.main;

using int32 = System.Int32;

namespace bralania.god.skill
{
/// <summary>状態異常  基礎ステータス乗数   プロパティ定数(float対応)  メソッド定数(String対応) </summary>
[ProtoExContract(GodProtoExIDs.BUFF_STATUS_PARAM)]
public sealed class BuffStatusParam
{
    /// <summary>
    /// Null means never assigned. The C properties read null as 0, but CList skips it, so an unset
    /// slot and one set to 0 look alike through C1–C6 yet differ in CList.
    /// </summary>
    float? c1;
    float? c2;
    float? c3;
    float? c4;
    float? c5;
    float? c6;

    /// <summary>
    /// S1–S6 return null while unset, and StringList skips those slots.
    /// </summary>
    string s1;
    string s2;
    string s3;
    string s4;
    string s5;
    string s6;

    /// <summary>計算方法</summary>
    [ProtoExField( 1 )]
    public int32 Mode { get; set; } = 1;

    /// <summary>
    /// The setter takes a plain float, so a slot set through it stays non-null and keeps appearing
    /// in CList.
    /// </summary>
    [ProtoExField( 2 )]
    public float C1 { get { return c1 ?? 0; } set { c1 = value; } }
    [ProtoExField( 3 )]
    public float C2 { get { return c2 ?? 0; } set { c2 = value; } }
    [ProtoExField( 4 )]
    public float C3 { get { return c3 ?? 0; } set { c3 = value; } }
    [ProtoExField( 5 )]
    public float C4 { get { return c4 ?? 0; } set { c4 = value; } }
    [ProtoExField( 6 )]
    public float C5 { get { return c5 ?? 0; } set { c5 = value; } }
    [ProtoExField( 7 )]
    public float C6 { get { return c6 ?? 0; } set { c6 = value; } }

    [ProtoExField( 8 )]
    public string S1 { get { return s1; } set { s1 = value; } }
    [ProtoExField( 9 )]
    public string S2 { get { return s2; } set { s2 = value; } }
    [ProtoExField( 10 )]
    public string S3 { get { return s3; } set { s3 = value; } }
    [ProtoExField( 11 )]
    public string S4 { get { return s4; } set { s4 = value; } }
    [ProtoExField( 12 )]
    public string S5 { get { return s5; } set { s5 = value; } }
    [ProtoExField( 13 )]
    public string S6 { get { return s6; } set { s6 = value; } }

    /// <summary>
    /// Built on the first read of CList or StringList and then reused. It holds a reference to this
    /// object and copies no values.
    /// </summary>
    ValueList valueList;

    private ValueList VL
    {
        get
        {
            if( valueList == null )
                valueList = new ValueList( this );
            return valueList;
        }
    }

    private class ValueList : System.Collections.Generic.IEnumerable<string>, System.Collections.Generic.IEnumerable<float>
    {
        private BuffStatusParam owner;
        public ValueList( BuffStatusParam owner ) { this.owner = owner; }

        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            if( owner.s1 != null ) yield return owner.s1;
            if( owner.s2 != null ) yield return owner.s2;
            if( owner.s3 != null ) yield return owner.s3;
            if( owner.s4 != null ) yield return owner.s4;
            if( owner.s5 != null ) yield return owner.s5;
            if( owner.s6 != null ) yield return owner.s6;
        }
        /// <summary>
        /// Non-generic enumeration yields the float constants, not the strings.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return ((IEnumerable<float>)this).GetEnumerator(); }
        /// <summary>
        /// Fields are read as iteration advances, so changes made before or during enumeration show
        /// up. Gaps close up: with only c1=2 and c3=5 set, the sequence is 2, 5, and 5 is at index
        /// 1.
        /// </summary>
        IEnumerator<float> IEnumerable<float>.GetEnumerator()
        {
            if( owner.c1 !=null ) yield return owner.c1.Value;
            if( owner.c2 !=null ) yield return owner.c2.Value;
            if( owner.c3 !=null ) yield return owner.c3.Value;
            if( owner.c4 !=null ) yield return owner.c4.Value;
            if( owner.c5 !=null ) yield return owner.c5.Value;
            if( owner.c6 !=null ) yield return owner.c6.Value;
        }
    }


    /// <summary>
    /// Both lists return the same object, and the declared type picks which enumerator runs.
    /// </summary>
    public IEnumerable<float> CList { get { return VL; } }
    public IEnumerable<string> StringList { get { return VL; } }
}
}
