/*
 * Turns an amount given as a digit string into Vietnamese words, in accented lowercase for flag V
 * or in unaccented uppercase for A. DOCSO checks the input, rounds the amount and hands the digits
 * to TIENG_VIET, which cuts them into groups of three from the right. Each group is read by baso,
 * which uses haiso for the last two digits and motso for single digits. kieuchen then adds the
 * nghìn, triệu or tỉ word for the group's position. The non-Vietnamese path goes to TIENG_ANH,
 * which always returns an empty string.
 */
using System;
using Cthuvien;

/// <summary>
/// Đọc số tiền thành chữ
/// </summary>
public class c_docso
{
    /// <summary>
    /// Đọc số tiền theo loại tiền và ngôn ngữ
    /// </summary>
    /// <param name="b_ma_nt">Mã loại tiền</param>
    /// <param name="b_so">Số tiền</param>
    /// <param name="b_a">V: tiếng Việt, khác: tiếng Anh</param>
    public static string DOCSO(string b_ma_nt, string b_so, string b_a)
    {
        // kq is assigned only after a reader returns, so any exception below, such as a
        // non-numeric b_so, leaves it empty and the caller gets an empty string.
        string kq = "";
        try
        {
            string ma_vnd = "VND";
            string l_tien = "";
            string l_cent = "";
            // An empty currency code, an empty amount or the exact string 0 gives an empty result.
            if (b_ma_nt == "" || b_so == "" || b_so == "0") return "";
            if (b_a == "V")
            {
                // Only the code VND becomes the word đồng; any other code is appended as given,
                // e.g. 1500 with USD gives Một nghìn năm trăm followed by USD.
                if (b_ma_nt == ma_vnd) b_ma_nt = "đồng";
                // The amount passes through khac.ROUNDN with 0 digits before it is turned back
                // into a string, so decimals are not read.
                kq = TIENG_VIET(khac.ROUNDN(double.Parse(b_so), 0).ToString(), "V") + " " + b_ma_nt;
            }
            else
            {
                // For other languages l_tien is set only for VND and l_cent stays empty; TIENG_ANH
                // ignores both.
                if (b_ma_nt == ma_vnd) l_tien = "VND";
                kq = TIENG_ANH(b_so, l_tien, l_cent);
            }
        }
        catch (Exception)
        {
        }
        return kq;
    }

    /// <summary>
    /// Expects digits only, with no sign, separator or decimal point; otherwise int.Parse on a
    /// group throws.
    /// </summary>
    public static string TIENG_VIET(string b_so, string viet_anh)
    {
        string kq = "";
        string nhom = "";
        int bac = 0;
        int dai = b_so.Length;
        // When the last three digits are 000 and the flag is A, the text starts as DONG, so that
        // word ends the result; for V it starts empty.
        if (dai >= 3 && int.Parse(b_so.Substring(dai - 3, 3)) == 0)
        {
            if (viet_anh == "A") kq = "DONG"; else kq = "";
        }
        // Each pass reads the rightmost three digits, prefixes the text with them and their scale
        // word only when the group is not 000, then drops them; bac counts groups from 0 for the
        // units group.
        while (dai > 3)
        {
            nhom = baso(b_so.Substring(dai - 3, 3), viet_anh);
            if (int.Parse(b_so.Substring(dai - 3, 3)) != 0) kq = nhom + kieuchen(bac, viet_anh) + kq;
            b_so = b_so.Substring(0, dai - 3);
            bac++;
            // After tỉ (3) the counter goes back to 1, so the group above tỉ gets nghìn again.
            if (bac > 3) bac = 1;
            if (dai > 3) dai -= 3;
        }
        // The 1 to 3 leading digits that remain are read without the zero check; e.g. 1250000
        // leaves dai 1, so một triệu goes in front of hai trăm năm mươi nghìn.
        if (dai == 1) kq = motso(b_so, viet_anh) + kieuchen(bac, viet_anh) + kq;
        if (dai == 2) kq = haiso(b_so, viet_anh) + kieuchen(bac, viet_anh) + kq;
        if (dai == 3) kq = baso(b_so, viet_anh) + kieuchen(bac, viet_anh) + kq;
        // Capitalises the first character; an empty kq would make Substring throw, and DOCSO's
        // catch turns that into an empty result.
        kq = kq.Substring(0, 1).ToUpper() + kq.Substring(1, kq.Length - 1);
        return kq;
    }

    public static string TIENG_ANH(string b_so, string b_l_tien, string b_l_cent)
    {
        return "";
    }

    /// <summary>
    /// Any string other than 1 to 9, including 0, falls to the default and reads không.
    /// </summary>
    public static string motso(string b_so, string viet_anh)
    {
        string kq = "";
        switch (b_so)
        {
            case "1":
                kq = "một";
                if (viet_anh == "A") kq = "MOT";
                break;
            case "2":
                kq = "hai";
                if (viet_anh == "A") kq = "HAI";
                break;
            case "3":
                kq = "ba";
                if (viet_anh == "A") kq = "BA";
                break;
            case "4":
                kq = "bốn";
                if (viet_anh == "A") kq = "BON";
                break;
            case "5":
                kq = "năm";
                if (viet_anh == "A") kq = "NAM";
                break;
            case "6":
                kq = "sáu";
                if (viet_anh == "A") kq = "SAU";
                break;
            case "7":
                kq = "bảy";
                if (viet_anh == "A") kq = "BAY";
                break;
            case "8":
                kq = "tám";
                if (viet_anh == "A") kq = "TAM";
                break;
            case "9":
                kq = "chín";
                if (viet_anh == "A") kq = "CHIN";
                break;
            default:
                kq = "không";
                if (viet_anh == "A") kq = "KHONG";
                break;
        }
        return kq;
    }

    /// <summary>
    /// Reads a two-digit string; the starting value covers 10, and a units digit of 5 or 1 takes
    /// the forms lăm and một, e.g. 25 reads hai mươi lăm, 15 mười lăm, 31 ba mươi một.
    /// </summary>
    public static string haiso(string b_so, string viet_anh)
    {
        string kq = " mười ";
        if (viet_anh == "A") kq = "MUOI";
        // A round ten other than 10, such as 40, reads as the tens digit plus mươi.
        if (b_so.Substring(1, 1) == "0" && b_so.Substring(0, 1) != "1")
        {
            kq = motso(b_so.Substring(0, 1), viet_anh);
            if (viet_anh == "V") kq += " mươi "; else kq += " MUOI ";
        }
        if (b_so.Substring(1, 1) != "0")
        {
            bool hang_muoi = b_so.Substring(0, 1) == "1";
            switch (b_so.Substring(1, 1))
            {
                case "5":
                    if (hang_muoi)
                    {
                        kq = " mười lăm";
                        if (viet_anh == "A") kq = " MUOI LAM";
                    }
                    else
                    {
                        kq = motso(b_so.Substring(0, 1), viet_anh);
                        if (viet_anh == "V") kq += " mươi lăm"; else kq += " MUOI LAM";
                    }
                    break;
                case "1":
                    if (hang_muoi)
                    {
                        kq = " mười một";
                        if (viet_anh == "A") kq = " MUOI MOT ";
                    }
                    else
                    {
                        kq = motso(b_so.Substring(0, 1), viet_anh);
                        if (viet_anh == "V") kq += " mươi một"; else kq += " MUOI MOT";
                    }
                    break;
                default:
                    if (hang_muoi)
                    {
                        kq = motso(b_so.Substring(1, 1), viet_anh);
                        if (viet_anh == "V") kq = " mười " + kq; else kq = " MUOI " + kq;
                    }
                    else
                    {
                        if (viet_anh == "V")
                            kq = motso(b_so.Substring(0, 1), viet_anh) + " mươi " + motso(b_so.Substring(1, 1), viet_anh);
                        else
                            kq = motso(b_so.Substring(0, 1), viet_anh) + " MUOI " + motso(b_so.Substring(1, 1), viet_anh);
                    }
                    break;
            }
        }
        return kq;
    }

    /// <summary>
    /// Reads a three-digit group: 000 gives empty, 105 gives một trăm linh năm, 200 gives hai trăm,
    /// and an inner group 050 gives không trăm năm mươi through motso's default.
    /// </summary>
    public static string baso(string b_so, string viet_anh)
    {
        if (int.Parse(b_so) == 0) return "";
        string kq = "trăm";
        if (viet_anh == "A") kq = "TRAM";
        if (b_so.Substring(1, 1) == "0")
        {
            if (b_so.Substring(2, 1) == "0")
            {
                kq = motso(b_so.Substring(0, 1), viet_anh);
                if (viet_anh == "V") kq += " trăm "; else kq += " TRAM ";
            }
            else
            {
                kq = motso(b_so.Substring(0, 1), viet_anh) + " trăm linh " + motso(b_so.Substring(2, 1), viet_anh);
                if (viet_anh == "A") kq = motso(b_so.Substring(0, 1), viet_anh) + " TRAM LINH " + motso(b_so.Substring(2, 1), viet_anh);
            }
        }
        else
        {
            kq = motso(b_so.Substring(0, 1), viet_anh) + " trăm " + haiso(b_so.Substring(1, 2), viet_anh);
            if (viet_anh == "A") kq = motso(b_so.Substring(0, 1), viet_anh) + " TRAM " + haiso(b_so.Substring(1, 2), viet_anh);
        }
        return kq;
    }

    /// <summary>
    /// Strips leading zeros but keeps the last character, so 007 gives 7 and 000 gives 0; tam[0] is
    /// read before any length check, so the string must not be empty.
    /// </summary>
    public static string xoasokhong(string tam)
    {
        while (tam[0] == '0')
        {
            if (tam.Length > 1) tam = tam.Substring(1, tam.Length - 1);
            else break;
        }
        return tam;
    }

    /// <summary>
    /// Maps a group index to its scale word, padded with spaces; 0 and any value above 3 give an
    /// empty string.
    /// </summary>
    private static string kieuchen(int tam, string viet_anh)
    {
        string kq = "";
        switch (tam)
        {
            case 1:
                if (viet_anh == "A") kq = " NGHIN "; else kq = " nghìn ";
                break;
            case 2:
                if (viet_anh == "A") kq = " TRIEU "; else kq = " triệu ";
                break;
            case 3:
                if (viet_anh == "A") kq = " TI "; else kq = " tỉ ";
                break;
        }
        return kq;
    }
}
