namespace WelveTor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    
    
    public partial class IcomFrequencyMemories : Form
    {
        
        private System.Windows.Forms.DataGridViewTextBoxColumn FILTER;        
        private System.Data.DataTable memoryTable;
        private void GetSatelliteMemories()
        {
            string freq, chan, freqa, moda, label, fila;
            string freqb, modb, filb;
            string tona, tonam, tons, data_mode_a, data_mode_b,mode_tone_a, mode_tone_b, filament;
            byte[] data = new byte[121];
            try
            {

                for (int chan_loop = 1; chan_loop < 100; chan_loop++)
                {
                    DataRow mrow = memoryTable.NewRow();
                    chan = Convert.ToString(chan_loop).PadLeft(2, '0');
                    data = IcomBackEnd.Get_Satellite_Memory(chan);

                    mrow["CHANNEL"] = chan;
                    mrow["RADIOCHANNEL"] = chan;
                    if (Convert.ToInt32(data[0]) == 255)
                    {

                    }
                    else if (Convert.ToInt32(data[0]) == 0)
                    {



                    }
                    else
                    {
                        string ans = BitConverter.ToString(data);
                        string comdir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                        freqa = ans.Substring(24, 14);
                        freqa = freqa.Substring(12, 2) + freqa.Substring(9, 2) + freqa.Substring(6, 2) + freqa.Substring(3, 2) + freqa.Substring(0, 2);
                        freqa = freqa.TrimStart(new Char[] { '0' });
                        switch (Convert.ToString(freqa.Length))
                        {
                            case "5":
                                freqa = freqa.Substring(0, 2) + "." + freqa.Substring(2, 3);
                                break;
                            case "6":
                                freqa = freqa.Substring(0, 3) + "." + freqa.Substring(3, 3);
                                break;
                            case "7":
                                freqa = freqa.Substring(0, 1) + "." + freqa.Substring(1, 3) + "." + freqa.Substring(4, 3);
                                break;
                            case "8":
                                freqa = freqa.Substring(0, 2) + "." + freqa.Substring(2, 3) + "." + freqa.Substring(5, 3);
                                break;
                            case "9":
                                freqa = freqa.Substring(0, 3) + "." + freqa.Substring(3, 3) + "." + freqa.Substring(6, 3);
                                break;
                            default:

                                break;
                        }
                        mrow["VFO A FREQUENCY"] = freqa;                        

                        moda = ans.Substring(39, 5);
                        moda = moda.Substring(0, 2);
                        moda = GetMode(moda);
                        mrow["VFO A MODE"] = moda;

                        fila = ans.Substring(42, 2);
                        switch (fila)
                        {
                            case "01":
                                fila = "FIL 1";
                                break;
                            case "02":
                                fila = "FIL 2";
                                break;
                            case "03":
                                fila = "FIL 3";
                                break;
                        }
                        mrow["VFO A FILTER"] = fila;

                        tonam = ans.Substring(45, 2);
                        switch(tonam)
                        {
                            case "00":
                                mrow["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                mrow["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                mrow["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                mrow["DATA_MODE_A"] = "D3";
                                break;
                        }                        

                        if (moda == "FM")
                        {
                            tonam = ans.Substring(49, 1);
                            switch (tonam)
                            {
                                case "0":
                                    mrow["MODE_TONE_A"] = "OFF";
                                    break;
                                case "1":
                                    mrow["MODE_TONE_A"] = "TONE";
                                    break;
                                case "2":
                                    mrow["MODE_TONE_A"] = "TSQL";
                                    break;
                                case "3":
                                    mrow["MODE_TONE_A"] = "DTCS";
                                    break;
                            }

                            tona = ans.Substring(54, 8);
                            tona = tona.Substring(0, 2) + tona.Substring(3, 2) + tona.Substring(6, 2);
                            tona = Convert.ToString((Convert.ToDouble(tona) / 10));
                            mrow["REPEATER_TONE_A"] = tona;

                            tons = ans.Substring(63, 8);
                            tons = tons.Substring(0, 2) + tons.Substring(3, 2) + tons.Substring(6, 2);
                            tons = Convert.ToString((Convert.ToDouble(tons) / 10));
                            mrow["TSQL_TONE_A"] = tons;
                        }   


                        if (moda != "RV")
                        {
                            freqb = ans.Substring(156, 14);
                            freqb = freqb.Substring(12, 2) + freqb.Substring(9, 2) + freqb.Substring(6, 2) + freqb.Substring(3, 2) + freqb.Substring(0, 2);
                            freqb = freqb.TrimStart(new Char[] { '0' });
                            switch (Convert.ToString(freqb.Length))
                            {
                                case "5":
                                    freqb = freqb.Substring(0, 2) + "." + freqb.Substring(2, 3);
                                    break;
                                case "6":
                                    freqb = freqb.Substring(0, 3) + "." + freqb.Substring(3, 3);
                                    break;
                                case "7":
                                    freqb = freqb.Substring(0, 1) + "." + freqb.Substring(1, 3) + "." + freqb.Substring(4, 3);
                                    break;
                                case "8":
                                    freqb = freqb.Substring(0, 2) + "." + freqb.Substring(2, 3) + "." + freqb.Substring(5, 3);
                                    break;
                                case "9":
                                    freqb = freqb.Substring(0, 3) + "." + freqb.Substring(3, 3) + "." + freqb.Substring(6, 3);
                                    break;
                            }
                            mrow["VFO B FREQUENCY"] = freqb;

                            modb = ans.Substring(171, 5);
                            modb = modb.Substring(0, 2);
                            modb = GetMode(modb);
                            mrow["VFO B MODE"] = modb;

                            filb = ans.Substring(174, 2);
                            switch (filb)
                            {
                                case "01":
                                    filb = "FIL 1";
                                    break;
                                case "02":
                                    filb = "FIL 2";
                                    break;
                                case "03":
                                    filb = "FIL 3";
                                    break;
                            }
                            mrow["VFO B FILTER"] = filb;

                            tonam = ans.Substring(177, 2);
                            switch (tonam)
                            {
                                case "00":
                                    mrow["DATA_MODE_B"] = "OFF";
                                    break;
                                case "01":
                                    mrow["DATA_MODE_B"] = "D1";
                                    break;
                                case "02":
                                    mrow["DATA_MODE_B"] = "D2";
                                    break;
                                case "03":
                                    mrow["DATA_MODE_B"] = "D3";
                                    break;
                            }

                            if (modb == "FM")
                            {
                                tonam = ans.Substring(181, 1);
                                switch (tonam)
                                {
                                    case "0":
                                        mrow["MODE_TONE_B"] = "OFF";
                                        break;
                                    case "1":
                                        mrow["MODE_TONE_B"] = "TONE";
                                        break;
                                    case "2":
                                        mrow["MODE_TONE_B"] = "TSQL";
                                        break;
                                    case "3":
                                        mrow["MODE_TONE_B"] = "DTCS";
                                        break;
                                }

                                tona = ans.Substring(186, 8);
                                tona = tona.Substring(0, 2) + tona.Substring(3, 2) + tona.Substring(6, 2);
                                tona = Convert.ToString((Convert.ToDouble(tona) / 10));
                                mrow["REPEATER_TONE_B"] = tona;

                                tons = ans.Substring(195, 8);
                                tons = tons.Substring(0, 2) + tons.Substring(3, 2) + tons.Substring(6, 2);
                                tons = Convert.ToString((Convert.ToDouble(tons) / 10));
                                mrow["TSQL_TONE_B"] = tons;
                            }

                        }


                        label = System.Text.Encoding.ASCII.GetString(data, 96, 16);
                        label = label.TrimEnd(new Char[] { ' ' });
                        mrow["LABEL"] = label;

                    }
                    memoryTable.Rows.Add(mrow);
                }
            }

            catch (Exception ex)
            {
                string comdir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                using (System.IO.FileStream fs = System.IO.File.Open(comdir + "\\" + "WelveTor-Errors.log", System.IO.FileMode.Append))
                {
                    System.IO.StreamWriter file = new System.IO.StreamWriter(fs);
                    file.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                    file.Close();
                }  
            }
        }
    }
}
