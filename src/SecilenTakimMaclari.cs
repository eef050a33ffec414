/*
 * Holds an id and twenty-three ArrayList references in public fields: maclar, takimListesi,
 * rakipTakimListesi, and takimNo_1 through takimNo_20. A single constructor fills every field from
 * its arguments by position. No validation, copying or computation happens here, so callers read
 * and change the fields directly.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SecilenTakimMaclari
{
    public int id;
    /// <summary>
    /// ArrayList stores untyped object elements, so readers must cast each item they take out.
    /// </summary>
    public ArrayList maclar;
    public ArrayList takimListesi;
    public ArrayList rakipTakimListesi;
    /// <summary>
    /// These twenty lists are separate fields rather than one collection, so code that picks one by
    /// number has to name each field explicitly.
    /// </summary>
    public ArrayList takimNo_1;
    public ArrayList takimNo_2;
    public ArrayList takimNo_3;
    public ArrayList takimNo_4;
    public ArrayList takimNo_5;
    public ArrayList takimNo_6;
    public ArrayList takimNo_7;
    public ArrayList takimNo_8;
    public ArrayList takimNo_9;
    public ArrayList takimNo_10;
    public ArrayList takimNo_11;
    public ArrayList takimNo_12;
    public ArrayList takimNo_13;
    public ArrayList takimNo_14;
    public ArrayList takimNo_15;
    public ArrayList takimNo_16;
    public ArrayList takimNo_17;
    public ArrayList takimNo_18;
    public ArrayList takimNo_19;
    public ArrayList takimNo_20;
    /// <summary>
    /// Every list parameter has the same type, so passing two arguments in the wrong order still
    /// compiles and silently fills the wrong fields.
    /// </summary>
    public SecilenTakimMaclari(int id, ArrayList maclar, ArrayList takimListesi, ArrayList rakipTakimListesi, ArrayList takimNo_1, ArrayList takimNo_2, ArrayList takimNo_3, ArrayList takimNo_4, ArrayList takimNo_5, ArrayList takimNo_6, ArrayList takimNo_7, ArrayList takimNo_8, ArrayList takimNo_9, ArrayList takimNo_10, ArrayList takimNo_11, ArrayList takimNo_12, ArrayList takimNo_13, ArrayList takimNo_14, ArrayList takimNo_15, ArrayList takimNo_16, ArrayList takimNo_17, ArrayList takimNo_18, ArrayList takimNo_19, ArrayList takimNo_20)
    {
        this.id = id;
        // Only the reference is stored, so later changes to the caller's list show through this
        // object, and a null argument is accepted as is.
        this.maclar = maclar;
        this.takimListesi = takimListesi;
        this.rakipTakimListesi = rakipTakimListesi;
        this.takimNo_1 = takimNo_1;
        this.takimNo_2 = takimNo_2;
        this.takimNo_3 = takimNo_3;
        this.takimNo_4 = takimNo_4;
        this.takimNo_5 = takimNo_5;
        this.takimNo_6 = takimNo_6;
        this.takimNo_7 = takimNo_7;
        this.takimNo_8 = takimNo_8;
        this.takimNo_9 = takimNo_9;
        this.takimNo_10 = takimNo_10;
        this.takimNo_11 = takimNo_11;
        this.takimNo_12 = takimNo_12;
        this.takimNo_13 = takimNo_13;
        this.takimNo_14 = takimNo_14;
        this.takimNo_15 = takimNo_15;
        this.takimNo_16 = takimNo_16;
        this.takimNo_17 = takimNo_17;
        this.takimNo_18 = takimNo_18;
        this.takimNo_19 = takimNo_19;
        this.takimNo_20 = takimNo_20;
    }
}
