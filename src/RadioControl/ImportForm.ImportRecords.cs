/*
 * Reads device memory slots 01 to 99 through DeviceCommands.ReadSatelliteMemory and turns each
 * returned byte block into one row of resultTable. Most fields come from slicing the
 * dash-separated hex text of BitConverter.ToString, where byte k starts at character 3k, so each
 * character offset below stands for a fixed byte position. Two blocks with the same layout, 44
 * bytes apart, are decoded: a primary one at bytes 8 to 23 and a second one at bytes 52 to 67. An
 * ASCII sensor name at bytes 96 to 111 follows. Any exception ends the import and is appended to
 * CallReporter.log under the user's Documents folder.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Data.OleDb;


namespace RadioControl
{
    public partial class ImportForm : Form
    {

        /// <summary>
        /// Appends one line with the time, the caller-supplied origin, currentMode, the message,
        /// the stack trace and the product version; every failure while logging is swallowed, so
        /// calling it never throws.
        /// </summary>
        private void WriteErrorLog(Exception e, string id_origen)
        {
            try
            {
                String vs_app_version = Application.ProductVersion;
                String myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                String vs_carpeta_salida = Path.Combine(myDocuments, "ICOMWSCP");
                DirectoryInfo di = Directory.CreateDirectory(vs_carpeta_salida);
                String vs_path_archivo_salida = Path.Combine(vs_carpeta_salida, "CallReporter.log");
                // FileMode.Append creates the log if it is missing and positions at its end, so
                // earlier entries are kept.
                using (FileStream fs = File.Open(vs_path_archivo_salida, FileMode.Append))
                {
                    StreamWriter Unstrwt = new StreamWriter((Stream)fs);
                    Unstrwt.WriteLine("Exception Time : " + Convert.ToString(System.DateTime.Now) + " Error in :" + id_origen + " ,function() id_proyecto=" + currentMode + ", Exception Message :" + e.Message + " =>" + e.StackTrace + " v=" + vs_app_version);
                    Unstrwt.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty string when start is at or past the end, otherwise at most length
        /// characters; for example "12345" with start 4 and length 3 gives "5" instead of throwing.
        /// </summary>
        private static String SubstringClamped(String s, int start, int length)
        {
            if (start >= s.Length) return "";
            return s.Substring(start, Math.Min(length, s.Length - start));
        }

        private void ImportRecords()
        {
            DataRow dr;
            String aux;
            Byte[] ninfo = new byte[121];
            try
            {
                // Runs 99 times, slots 1 to 99; an exception in any slot jumps to the catch below,
                // so rows already added stay in resultTable and later slots are never read.
                for (int i = 1; i < 100; i++)
                {
                    dr = resultTable.NewRow();
                    // PadLeft makes the slot id two digits, so 7 becomes "07" while 99 stays "99".
                    aux = Convert.ToString(i).PadLeft(2, '0');
                    ninfo = DeviceCommands.ReadSatelliteMemory(aux);
                    dr["id_disp"] = aux;
                    dr["ID_DEVICE"] = aux;

                    int noByte0 = Convert.ToInt32(ninfo[0]); 

                    // A first byte of 0xFF or 0 marks an empty slot; its row is still added
                    // further down, holding only the two id columns.
                    if ((Convert.ToInt32(ninfo[0]) != 0xFF) && (Convert.ToInt32(ninfo[0]) != 0))
                    { 
                        String snf = BitConverter.ToString(ninfo);

                        String checkprog = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                        // Offset 24 is byte 8, and 14 characters span bytes 8 to 12 with their
                        // dashes, so each byte's two hex digits now sit at 0, 3, 6, 9 and 12.
                        snf = snf.Substring(12 * 2, 7 * 2);
                        // Joins those bytes from last to first; bytes 45 23 01 00 00 become
                        // "0000012345".
                        snf = snf.Substring(12, 2) + snf.Substring(9, 2) + snf.Substring(6, 2) + snf.Substring(3, 2) + snf.Substring(0, 2);
                        // Stripping leading zeros turns "0000012345" into "12345", and the
                        // remaining length picks the format below.
                        snf = snf.TrimStart(new char[] { '0' });
                        String valor = System.Convert.ToString(snf.Length);
                        // Length 5 gives "1 ERROR:234 ERROR:5"; lengths not listed leave the
                        // trimmed hex unchanged, and an all-zero serial trims to an empty string.
                        switch (valor)
                        {
                            case "7": snf = snf.Substring(0, 2) + " ERROR:" + snf.Substring(2, 3); break;
                            case "6": snf = snf.Substring(0, 3) + " ERROR:" + snf.Substring(3, 3); break;
                            // SubstringClamped is used here because a 5-character serial has fewer
                            // characters than the last slice asks for.
                            case "5": snf = snf.Substring(0, 1) + " ERROR:" + SubstringClamped(snf, 1, 3) + " ERROR:" + SubstringClamped(snf, 4, 3); break;
                            case "4": snf = snf.Substring(0, 2) + " ERROR:" + SubstringClamped(snf, 2, 3) + " ERROR:" + SubstringClamped(snf, 5, 3); break;
                            case "3": snf = snf.Substring(0, 3) + " ERROR:" + SubstringClamped(snf, 3, 3) + " ERROR:" + SubstringClamped(snf, 6, 3); break;
                        }
                        dr["SERIE"] = snf;

                        //date de fabricacion
                        String fecha = BitConverter.ToString(ninfo).Substring(39, 5);
                        // Keeps only byte 13's two hex digits out of the five characters read,
                        // then hands them to NormalizeCode.
                        fecha = fecha.Substring(0, 2);
                        fecha = NormalizeCode(fecha);
                        dr["FECHA_FAB"] = fecha;
                        String ncanales;
                        // Offset 42 is byte 14; the listed hex pairs are replaced by a channel
                        // count, and any other pair is stored as raw hex text.
                        ncanales = BitConverter.ToString(ninfo).Substring(42, 2);
                        switch (ncanales)
                        {
                            case "39": ncanales = "8"; break;
                            case "31": ncanales = "16"; break;
                            case "38": ncanales = "32"; break;
                        }
                        dr["CANALES"] = ncanales;
                        String summ = BitConverter.ToString(ninfo).Substring(45, 2);
                        // Offset 45 is byte 15; when the pair matches no case, initsumm is left
                        // unset on this row.
                        switch (summ)
                        {
                            case "91": dr["initsumm"] = "NOVAFC8 SUMM2_V1"; break;
                            case "39": dr["initsumm"] = "NOVAFC16 SUMM2_V2"; break;
                            case "31": dr["initsumm"] = "NOVAFC24 SUMM2_V3"; break;
                            case "38": dr["initsumm"] = "NOVAFC24_V4"; break;
                        }
                        if (fecha == "04/01/2016")
                        {
                            // Offset 49 is the second hex digit of byte 16, a single character
                            // compared against StringTable entries.
                            String tipo = BitConverter.ToString(ninfo).Substring(49, 1);
                            if (tipo == StringTable.Get(39394))
                            {
                                dr[StringTable.Get(179524)] = "NOVAFC8 SUMM2_V1";
                            }
                            else if (tipo == StringTable.Get(18471))
                            {
                                dr[StringTable.Get(179524)] = StringTable.Get(75803);
                            }
                            else if (tipo == StringTable.Get(18448))
                            {
                                dr[StringTable.Get(179524)] = StringTable.Get(48419);
                            }
                            else if (tipo == StringTable.Get(18474))
                            {
                                dr[StringTable.Get(179524)] = StringTable.Get(48437);
                            }

                            // Offset 54 covers bytes 18 to 20; the next line drops the dashes to
                            // leave six hex digits.
                            String FECHA_CAL = BitConverter.ToString(ninfo).Substring(54, 8);
                            FECHA_CAL = FECHA_CAL.Substring(0, 2) + FECHA_CAL.Substring(3, 2) + FECHA_CAL.Substring(6, 2);
                            FECHA_CAL = System.Convert.ToString(Convert.ToDouble(FECHA_CAL) / 10);
                            dr["FECHA_CAL"] = FECHA_CAL;

                            // Same decoding as above, applied to bytes 21 to 23 at offset 63.
                            String FECHA_CALG = BitConverter.ToString(ninfo).Substring(63, 8);
                            FECHA_CALG = FECHA_CALG.Substring(0, 2) + FECHA_CALG.Substring(3, 2) + FECHA_CALG.Substring(6, 2);
                            FECHA_CALG = System.Convert.ToString(Convert.ToDouble(FECHA_CALG) / 10);
                            dr["FECHA_CALG"] = FECHA_CALG;
                        }

                        // The second block is decoded only when the normalized primary code
                        // differs from the string StringTable returns for 180260; its columns are
                        // named by StringTable lookups.
                        if (fecha != StringTable.Get(180260))
                        {
                            // Offset 156 is byte 52, so bytes 52 to 56 form the second serial,
                            // reversed, trimmed and formatted exactly like the first one.
                            String snf2 = BitConverter.ToString(ninfo).Substring(156, 14);
                            snf2 = snf2.Substring(12, 2) + snf2.Substring(9, 2) + snf2.Substring(6, 2) + snf2.Substring(3, 2) + snf2.Substring(0, 2);
                            snf2 = snf2.TrimStart(new char[] { '0' });
                            valor = System.Convert.ToString(snf2.Length);
                            switch (valor)
                            {
                                case "7": snf2 = snf2.Substring(0, 2) + " ERROR:" + snf2.Substring(2, 3); break;
                                case "6": snf2 = snf2.Substring(0, 3) + " ERROR:" + snf2.Substring(3, 3); break;
                                case "5": snf2 = snf2.Substring(0, 1) + " ERROR:" + SubstringClamped(snf2, 1, 3) + " ERROR:" + SubstringClamped(snf2, 4, 3); break;
                                case "4": snf2 = snf2.Substring(0, 2) + " ERROR:" + SubstringClamped(snf2, 2, 3) + " ERROR:" + SubstringClamped(snf2, 5, 3); break;
                                case "3": snf2 = snf2.Substring(0, 3) + " ERROR:" + SubstringClamped(snf2, 3, 3) + " ERROR:" + SubstringClamped(snf2, 6, 3); break;
                            }
                            dr[StringTable.Get(179424)] = snf2;

                            // Offsets 171, 174 and 177 are bytes 57, 58 and 59, mirroring bytes
                            // 13, 14 and 15 of the primary block.
                            String fecha2 = BitConverter.ToString(ninfo).Substring(171, 5);
                            fecha2 = fecha2.Substring(0, 2);
                            fecha2 = NormalizeCode(fecha2);
                            dr[StringTable.Get(179455)] = fecha2;
                            String ncanales2 = BitConverter.ToString(ninfo).Substring(174, 2);
                            switch (ncanales2)
                            {
                                case "39": ncanales2 = "8"; break;
                                case "31": ncanales2 = "16"; break;
                                case "38": ncanales2 = "32"; break;
                            }
                            dr[StringTable.Get(179476)] = ncanales2;
                            String summ2 = BitConverter.ToString(ninfo).Substring(177, 2);
                            switch (summ2)
                            {
                                case "91": dr[StringTable.Get(179501)] = "NOVAFC8 SUMM2_V1"; break;
                                case "39": dr[StringTable.Get(179501)] = "NOVAFC16 SUMM2_V2"; break;
                                case "31": dr[StringTable.Get(179501)] = "NOVAFC24 SUMM2_V3"; break;
                                case "38": dr[StringTable.Get(179501)] = "NOVAFC24_V4"; break;
                            }
                            if (fecha2 == "04/01/2016")
                            {
                                // Offset 181 is the second hex digit of byte 60, matching byte 16
                                // in the primary block.
                                String tipo2 = BitConverter.ToString(ninfo).Substring(181, 1);
                                if (tipo2 == StringTable.Get(39394))
                                {
                                    dr[StringTable.Get(179627)] = "NOVAFC8 SUMM2_V1";
                                }
                                else if (tipo2 == StringTable.Get(18471))
                                {
                                    dr[StringTable.Get(179627)] = StringTable.Get(75803);
                                }
                                else if (tipo2 == StringTable.Get(18448))
                                {
                                    dr[StringTable.Get(179627)] = StringTable.Get(48419);
                                }
                                else if (tipo2 == StringTable.Get(18474))
                                {
                                    dr[StringTable.Get(179627)] = StringTable.Get(48437);
                                }

                                // Bytes 62 to 64 and then 65 to 67 are divided by ten the same way
                                // as the primary calibration values.
                                String FECHA_CAL2 = BitConverter.ToString(ninfo).Substring(186, 8);
                                FECHA_CAL2 = FECHA_CAL2.Substring(0, 2) + FECHA_CAL2.Substring(3, 2) + FECHA_CAL2.Substring(6, 2);
                                FECHA_CAL2 = System.Convert.ToString(Convert.ToDouble(FECHA_CAL2) / 10);
                                dr[StringTable.Get(179650)] = FECHA_CAL2;

                                String FECHA_CALG2 = BitConverter.ToString(ninfo).Substring(195, 8);
                                FECHA_CALG2 = FECHA_CALG2.Substring(0, 2) + FECHA_CALG2.Substring(3, 2) + FECHA_CALG2.Substring(6, 2);
                                FECHA_CALG2 = System.Convert.ToString(Convert.ToDouble(FECHA_CALG2) / 10);
                                dr[StringTable.Get(179681)] = FECHA_CALG2;
                            }
                        }

                        // Reads 16 raw bytes starting at byte 96 as ASCII and removes trailing
                        // spaces only.
                        String SENSOR = System.Text.Encoding.ASCII.GetString(ninfo, 96, 16);
                        SENSOR = SENSOR.TrimEnd(new char[] { ' ' });
                        dr["SENSOR"] = SENSOR;
                    }
                    // Added only after every field is set, so a slot that throws part-way
                    // contributes no row.
                    resultTable.Rows.Add(dr);
                }
            }
            catch (Exception e)
            {
                // Writes the same kind of entry as WriteErrorLog but without its guard, so an I/O
                // failure while logging here propagates to the caller.
                String vs_app_version = Application.ProductVersion;
                String myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                String vs_carpeta_salida = Path.Combine(myDocuments, "ICOMWSCP");
                DirectoryInfo di = Directory.CreateDirectory(vs_carpeta_salida);
                String vs_path_archivo_salida = Path.Combine(vs_carpeta_salida, "CallReporter.log");
                using (FileStream fs = File.Open(vs_path_archivo_salida, FileMode.Append))
                {
                    StreamWriter Unstrwt = new StreamWriter((Stream)fs);
                    Unstrwt.WriteLine("Exception Time : " + Convert.ToString(System.DateTime.Now) + " Exception 'procesa_datos_dispositivo' Message :" + e.Message + " =>" + e.StackTrace + " v=" + vs_app_version);
                    Unstrwt.Close();
                }
            }

        }
    }
}
