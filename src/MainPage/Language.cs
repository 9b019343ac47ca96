/*
 * Holds a flat set of static text slots that other code in the same assembly reads and writes
 * directly, since every member is internal and static and there is no accessor method or
 * constructor. The slots fall into runs by name: menu-item strings, numbered S and Text strings,
 * KeyFunction strings, a handful of individually named message strings, one int and a long run of
 * string arrays. None of them has an initializer, so every string and array starts as null and the
 * int starts as 0. They stay that way until some code assigns them, and any reader has to cope
 * with that starting state.
 */
namespace MainPage
{
    internal partial class Language
    {
        /// <summary>
        /// MainMenuItem1 to MainMenuItem47 form a contiguous numbered run. Being static, each field
        /// holds one value shared by every reader in the process, so assigning it changes what all
        /// later readers see. Being neither readonly nor const, it can be reassigned at any time.
        /// Reading one before it is set yields null, and calling a member on that null, such as
        /// Length, throws a NullReferenceException.
        /// </summary>
        internal static string MainMenuItem1;
        internal static string MainMenuItem2;
        internal static string MainMenuItem3;
        internal static string MainMenuItem4;
        internal static string MainMenuItem5;
        internal static string MainMenuItem6;
        internal static string MainMenuItem7;
        internal static string MainMenuItem8;
        internal static string MainMenuItem9;
        internal static string MainMenuItem10;
        internal static string MainMenuItem11;
        internal static string MainMenuItem12;
        internal static string MainMenuItem13;
        internal static string MainMenuItem14;
        internal static string MainMenuItem15;
        internal static string MainMenuItem16;
        internal static string MainMenuItem17;
        internal static string MainMenuItem18;
        internal static string MainMenuItem19;
        internal static string MainMenuItem20;
        internal static string MainMenuItem21;
        internal static string MainMenuItem22;
        internal static string MainMenuItem23;
        internal static string MainMenuItem24;
        internal static string MainMenuItem25;
        internal static string MainMenuItem26;
        internal static string MainMenuItem27;
        internal static string MainMenuItem28;
        internal static string MainMenuItem29;
        internal static string MainMenuItem30;
        internal static string MainMenuItem31;
        internal static string MainMenuItem32;
        internal static string MainMenuItem33;
        internal static string MainMenuItem34;
        internal static string MainMenuItem35;
        internal static string MainMenuItem36;
        internal static string MainMenuItem37;
        internal static string MainMenuItem38;
        internal static string MainMenuItem39;
        internal static string MainMenuItem40;
        internal static string MainMenuItem41;
        internal static string MainMenuItem42;
        internal static string MainMenuItem43;
        internal static string MainMenuItem44;
        internal static string MainMenuItem45;
        internal static string MainMenuItem46;
        internal static string MainMenuItem47;
        /// <summary>
        /// The S run holds plain strings with the same null-until-assigned behaviour as the menu
        /// items. Code that builds a field name from a number, for example through reflection, gets
        /// no match for a number with no declared field rather than an empty value.
        /// </summary>
        internal static string S1;
        internal static string S2;
        internal static string S3;
        internal static string S4;
        internal static string S5;
        internal static string S6;
        internal static string S7;
        internal static string S8;
        internal static string S9;
        internal static string S10;
        internal static string S11;
        internal static string S12;
        internal static string S13;
        internal static string S14;
        internal static string S15;
        internal static string S16;
        internal static string S17;
        internal static string S18;
        internal static string S19;
        internal static string S20;
        internal static string S21;
        internal static string S22;
        internal static string S23;
        internal static string S24;
        internal static string S25;
        internal static string S26;
        internal static string S27;
        internal static string S28;
        internal static string S29;
        internal static string S30;
        internal static string S31;
        internal static string S32;
        internal static string S34;
        internal static string S35;
        internal static string S36;
        internal static string S37;
        internal static string S38;
        internal static string S39;
        internal static string S40;
        internal static string S41;
        internal static string S42;
        internal static string S43;
        internal static string S44;
        internal static string S45;
        internal static string S46;
        internal static string S47;
        internal static string S48;
        internal static string S49;
        internal static string S50;
        internal static string S51;
        internal static string S52;
        internal static string S53;
        internal static string S54;
        internal static string S55;
        internal static string S56;
        internal static string S57;
        internal static string S58;
        internal static string S59;
        internal static string S60;
        internal static string S61;
        internal static string S62;
        internal static string S63;
        internal static string S64;
        internal static string S65;
        internal static string S66;
        internal static string S67;
        internal static string S68;
        internal static string S69;
        internal static string S70;
        internal static string S71;
        internal static string S72;
        internal static string S73;
        internal static string S74;
        internal static string S75;
        internal static string S76;
        internal static string S77;
        internal static string S78;
        internal static string S79;
        internal static string S80;
        internal static string S81;
        internal static string S82;
        internal static string S83;
        internal static string S84;
        internal static string S85;
        internal static string S86;
        internal static string S87;
        internal static string S88;
        internal static string S89;
        internal static string S90;
        internal static string S91;
        internal static string S92;
        internal static string S93;
        internal static string S94;
        internal static string S95;
        internal static string S96;
        internal static string S97;
        internal static string S98;
        internal static string S99;
        internal static string S100;
        /// <summary>
        /// Lan is the only numeric field in the class. As a static int with no initializer it reads
        /// as 0 until assigned, so code that compares it against stored values sees 0 before
        /// anything sets it.
        /// </summary>
        internal static int Lan;
        /// <summary>
        /// From here to ShowAPP each field is a single string with its own descriptive name rather
        /// than a numbered run. The names say nothing binding about their contents, and like the
        /// other strings each reads null until set.
        /// </summary>
        internal static string ASUSAPName;
        internal static string ButtonName;
        /// <summary>
        /// The KeyFunction run uses whole numbers from 1 to 49 plus underscore sub-entries such as
        /// KeyFunction1_1 and KeyFunction2_5. A sub-entry is a separate field with its own value;
        /// setting KeyFunction2 leaves KeyFunction2_1 to KeyFunction2_5 unchanged.
        /// </summary>
        internal static string KeyFunction1;
        internal static string KeyFunction1_1;
        internal static string KeyFunction1_2;
        internal static string KeyFunction2;
        internal static string KeyFunction2_1;
        internal static string KeyFunction2_2;
        internal static string KeyFunction2_3;
        internal static string KeyFunction2_4;
        internal static string KeyFunction2_5;
        internal static string KeyFunction3;
        internal static string KeyFunction4;
        internal static string KeyFunction5;
        internal static string KeyFunction5_1;
        internal static string KeyFunction6;
        internal static string KeyFunction7;
        internal static string KeyFunction8;
        internal static string KeyFunction9;
        internal static string KeyFunction10;
        internal static string KeyFunction11;
        internal static string KeyFunction12;
        internal static string KeyFunction12_1;
        internal static string KeyFunction13;
        internal static string KeyFunction14;
        internal static string KeyFunction15;
        internal static string KeyFunction16;
        internal static string KeyFunction17;
        internal static string KeyFunction18;
        internal static string KeyFunction19;
        internal static string KeyFunction20;
        internal static string KeyFunction21;
        internal static string KeyFunction22;
        internal static string KeyFunction23;
        internal static string KeyFunction24;
        internal static string KeyFunction25;
        internal static string KeyFunction26;
        internal static string KeyFunction27;
        internal static string KeyFunction28;
        internal static string KeyFunction29;
        internal static string KeyFunction30;
        internal static string KeyFunction31;
        internal static string KeyFunction32;
        internal static string KeyFunction33;
        internal static string KeyFunction34;
        internal static string KeyFunction35;
        internal static string KeyFunction36;
        internal static string KeyFunction37;
        internal static string KeyFunction38;
        internal static string KeyFunction39;
        internal static string KeyFunction40;
        internal static string KeyFunction41;
        internal static string KeyFunction42;
        internal static string KeyFunction43;
        internal static string KeyFunction44;
        internal static string KeyFunction45;
        internal static string KeyFunction46;
        internal static string KeyFunction47;
        internal static string KeyFunction48;
        internal static string KeyFunction49;
        /// <summary>
        /// These message and caption strings are independent static fields. Assigning one never
        /// updates another, so text that must appear in several places has to be written to each
        /// field separately.
        /// </summary>
        internal static string qustionText;
        internal static string AngelText;
        internal static string PollingText;
        internal static string EffectText;
        internal static string SwitchText;
        internal static string SurfaceText;
        internal static string ACCELERATIONText;
        internal static string DLoadStText;
        internal static string ELoadStText;
        internal static string MessagetitText;
        internal static string MessageText;
        internal static string NoLeftKey;
        internal static string MacroFull;
        internal static string NoFunction;
        internal static string EXIT;
        internal static string ShowAPP;
        /// <summary>
        /// Text1 to Text53 is another contiguous numbered run of strings, distinct from the S and
        /// MainMenuItem runs despite the similar numbering. Each starts as null until assigned.
        /// </summary>
        internal static string Text1;
        internal static string Text2;
        internal static string Text3;
        internal static string Text4;
        internal static string Text5;
        internal static string Text6;
        internal static string Text7;
        internal static string Text8;
        internal static string Text9;
        internal static string Text10;
        internal static string Text11;
        internal static string Text12;
        internal static string Text13;
        internal static string Text14;
        internal static string Text15;
        internal static string Text16;
        internal static string Text17;
        internal static string Text18;
        internal static string Text19;
        internal static string Text20;
        internal static string Text21;
        internal static string Text22;
        internal static string Text23;
        internal static string Text24;
        internal static string Text25;
        internal static string Text26;
        internal static string Text27;
        internal static string Text28;
        internal static string Text29;
        internal static string Text30;
        internal static string Text31;
        internal static string Text32;
        internal static string Text33;
        internal static string Text34;
        internal static string Text35;
        internal static string Text36;
        internal static string Text37;
        internal static string Text38;
        internal static string Text39;
        internal static string Text40;
        internal static string Text41;
        internal static string Text42;
        internal static string Text43;
        internal static string Text44;
        internal static string Text45;
        internal static string Text46;
        internal static string Text47;
        internal static string Text48;
        internal static string Text49;
        internal static string Text50;
        internal static string Text51;
        internal static string Text52;
        internal static string Text53;
        /// <summary>
        /// From here on every field is a string array rather than a string. The declaration fixes
        /// no length, so each array's size is set only by whatever array is later assigned to it.
        /// Until then the field is null, and indexing it or reading its Length throws a
        /// NullReferenceException. Arrays are reference types: if the same array instance is stored
        /// in two fields, a write to an element through one field is seen through the other. An
        /// index outside the assigned array's bounds throws an IndexOutOfRangeException.
        /// </summary>
        internal static string[] B04;
        internal static string[] B05;
        internal static string[] B06;
        internal static string[] B07;
        internal static string[] B08;
        internal static string[] B09;
        internal static string[] B0A;
        internal static string[] B0B;
        internal static string[] B0C;
        internal static string[] B0D;
        internal static string[] B0E;
        internal static string[] B0F;
        internal static string[] B10;
        internal static string[] B11;
        internal static string[] B12;
        internal static string[] B13;
        internal static string[] B14;
        internal static string[] B15;
        internal static string[] B16;
        internal static string[] B17;
        internal static string[] B18;
        internal static string[] B19;
        internal static string[] B1A;
        internal static string[] B1B;
        internal static string[] B1C;
        internal static string[] B1D;
        internal static string[] B1E;
        internal static string[] B1F;
        internal static string[] B20;
        internal static string[] B21;
        internal static string[] B22;
        internal static string[] B23;
        internal static string[] B24;
        internal static string[] B25;
        internal static string[] B26;
        internal static string[] B27;
        internal static string[] B28;
        internal static string[] B29;
        internal static string[] B2A;
        internal static string[] B2B;
        internal static string[] B2C;
        internal static string[] B2D;
        internal static string[] B2E;
        internal static string[] B2F;
        internal static string[] B30;
        internal static string[] B31;
        internal static string[] B32;
        internal static string[] B33;
        internal static string[] B34;
        internal static string[] B35;
        internal static string[] B36;
        internal static string[] B37;
        internal static string[] B38;
        internal static string[] B39;
        internal static string[] B3A;
        internal static string[] B3B;
        internal static string[] B3C;
        internal static string[] B3D;
        internal static string[] B3E;
        internal static string[] B3F;
        internal static string[] B40;
        internal static string[] B41;
        internal static string[] B42;
        internal static string[] B43;
        internal static string[] B44;
        internal static string[] B45;
        internal static string[] B46;
        /// <summary>
        /// B461 sits between B46 and B47 in declaration order. It is an independent array field, so
        /// nothing links its contents or length to B46.
        /// </summary>
        internal static string[] B461;
        internal static string[] B47;
        internal static string[] B48;
        internal static string[] B49;
        internal static string[] B4A;
        internal static string[] B4B;
        internal static string[] B4C;
        internal static string[] B4D;
        internal static string[] B4E;
        internal static string[] B4F;
        internal static string[] B50;
        internal static string[] B51;
        internal static string[] B52;
        internal static string[] B53;
        internal static string[] B54;
        internal static string[] B55;
        internal static string[] B56;
        internal static string[] B57;
        internal static string[] B58;
        internal static string[] B59;
        internal static string[] B5A;
        internal static string[] B5B;
        internal static string[] B5C;
        internal static string[] B5D;
        internal static string[] B5E;
        internal static string[] B5F;
        internal static string[] B60;
        internal static string[] B61;
        internal static string[] B62;
        internal static string[] B63;
        internal static string[] B64;
        internal static string[] B65;
        internal static string[] B66;
        internal static string[] B67;
        internal static string[] B68;
        internal static string[] B69;
        internal static string[] B6A;
        internal static string[] B6B;
        internal static string[] B6C;
        internal static string[] B6D;
        internal static string[] B6E;
        internal static string[] B6F;
        internal static string[] B70;
        internal static string[] B71;
        internal static string[] B72;
        internal static string[] B73;
        internal static string[] B74;
        internal static string[] B75;
        internal static string[] B76;
        internal static string[] B77;
        internal static string[] B78;
        internal static string[] B79;
        internal static string[] B7A;
        internal static string[] B7B;
        internal static string[] B7C;
        internal static string[] B7D;
        internal static string[] B7E;
        internal static string[] B7F;
        internal static string[] B80;
        internal static string[] B81;
        internal static string[] B82;
        internal static string[] B83;
        internal static string[] B84;
        internal static string[] B85;
        internal static string[] B86;
        internal static string[] B87;
        internal static string[] B88;
        internal static string[] B89;
        internal static string[] B8A;
        internal static string[] B8B;
        internal static string[] B8C;
        internal static string[] B8D;
        internal static string[] B8E;
        internal static string[] B8F;
        internal static string[] B90;
        internal static string[] B91;
        internal static string[] B92;
        internal static string[] B93;
        internal static string[] B94;
        internal static string[] B95;
        internal static string[] B96;
        internal static string[] B97;
        internal static string[] B98;
        internal static string[] B99;
        internal static string[] B9A;
        internal static string[] B9B;
        internal static string[] B9C;
        internal static string[] B9D;
        internal static string[] B9E;
        internal static string[] B9F;
        internal static string[] BA0;
        internal static string[] BA1;
        internal static string[] BA2;
        internal static string[] BA3;
        internal static string[] BA4;
        /// <summary>
        /// The BE group, including the entries with a trailing 1 such as BE01 and BE11, consists of
        /// separate array fields like the ones above. Each one needs its own assignment before use,
        /// and each has whatever length the assigned array carries.
        /// </summary>
        internal static string[] BE0;
        internal static string[] BE1;
        internal static string[] BE2;
        internal static string[] BE3;
        internal static string[] BE4;
        internal static string[] BE5;
        internal static string[] BE6;
        internal static string[] BE7;
        internal static string[] BE01;
        internal static string[] BE11;
        internal static string[] BE21;
        internal static string[] BE31;
        internal static string[] BE41;
        internal static string[] BE51;
        internal static string[] BE61;
        internal static string[] BE71;
        /// <summary>
        /// BFF1 and BFF2 are the last two array fields. Like every array here, each reads as null
        /// until assigned and shares its elements with any other field that is given the same array
        /// instance.
        /// </summary>
        internal static string[] BFF1;
        internal static string[] BFF2;
    }
}
