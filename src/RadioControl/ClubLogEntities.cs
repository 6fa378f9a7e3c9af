/*
 * Resolves a callsign to a DXCC entity number and country name from a locally cached entity list.
 * DownloadEntityList refreshes cty.xml in the user's Personal folder under welvetor, at most once
 * per seven days, by fetching a gzip file and unpacking it. Lookup loads that XML into a DataSet
 * on first use and then searches three of its tables in turn. Results come back as a JSON string
 * with dxcc and country fields, or as a status string starting with FAILED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Data;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;

namespace RadioControl
{
    public class StateTracker
    {
        /// <summary>
        /// Filled from cty.xml by LoadEntities; the three tables below are taken from it by name
        /// and stay null until a load succeeds.
        /// </summary>
        private DataSet ds;
        private DataTable entityTable;
        private DataTable exceptionTable;
        private DataTable prefixesTable;
        /// <summary>
        /// Scratch state of the most recent Lookup call, kept on the instance between calls.
        /// </summary>
        bool recordFound = false;
        DataRow[] filteredRows;
        int count;
        private string originalCallsign;


        private string jsonResult;

        private string apiKey = "YOUR_CLUBLOG_API_KEY";
        private bool entityListDownloaded = false;
        private bool entityListLoaded = false;


        /// <summary>
        /// Returns "SUCCESS" when cty.xml is under seven days old or was fetched and unpacked now,
        /// otherwise "FAILED" followed by the exception text. Example: a file written five days ago
        /// passes the age check and nothing is downloaded; one written eight days ago is replaced.
        /// </summary>
        public string DownloadEntityList()
        {
            string dataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\welvetor";
            // A missing file reports a write time far in the past, so a first run falls through to
            // the download.
            DateTime dateTime = System.IO.File.GetLastWriteTime(dataDir + "\\cty.xml");
            DateTime todayDateTime = DateTime.Now;

            // no need to deownload, wait another week if not ancient.
            if (dateTime.AddDays(7) > todayDateTime)
            {
                entityListDownloaded = true;
                return "SUCCESS";
            }

            try
            {
                string endFile = dataDir + "\\cty.xml";
                // The data folder is made here on a first download, as nothing else makes it.
                Directory.CreateDirectory(dataDir);
                using (WebClient client = new WebClient())
                {
                    // This setting is process-wide, so it affects every later connection, not only
                    // this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // The key is sent as the api query parameter; the compressed file is written
                    // beside cty.xml and left in place afterwards.
                    client.DownloadFile(WelveTor.Properties.Settings.Default.clEntityListAddress + "?api=" + apiKey, dataDir + "\\cty.gz");
                }
                FileInfo fileToDecompress = new FileInfo(dataDir + "\\cty.gz");

                using (FileStream originalFileStream = fileToDecompress.OpenRead())
                {
                    using (FileStream decompressedFileStream = File.Create(endFile))
                    {
                        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                            try
                            {
                                // A failed decompression removes the partial cty.xml so the next
                                // call downloads again.
                                decompressionStream.CopyTo(decompressedFileStream);
                            }
                            catch (Exception)
                            {
                                decompressedFileStream.Dispose();
                                File.Delete(endFile);
                                throw;
                            }
                        }
                    }

                }
            }
            catch (Exception er)
            {
                // Any failure, including the rethrown decompression error, ends here and is
                // returned as text rather than thrown.
                entityListDownloaded = false;
                return "FAILED" + er;
            }
            entityListDownloaded = true;
            return "SUCCESS";
        }

        /// <summary>
        /// Reads cty.xml into a fresh DataSet and picks out the entity, exception and prefix
        /// tables; any read error is swallowed and reported as "FAILED".
        /// </summary>
        private string LoadEntities()
        {
            try
            {
                string entityFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\welvetor" + "\\cty.xml";
                ds = new DataSet();
                ds.ReadXml(entityFile);

                entityTable = ds.Tables["entity"];
                exceptionTable = ds.Tables["exception"];
                prefixesTable = ds.Tables["prefix"];

                return "SUCCESS";
            }
            catch (Exception)
            {
                return "FAILED";
            }

        }


        /// <summary>
        /// Tries exact exception calls first, then ever shorter prefixes of the callsign against
        /// the prefix table, then the same shortening against the entity table's prefix column. A
        /// table counts as a hit only when exactly one row matches; several rows are treated like
        /// none.
        /// </summary>
        public string Lookup(string callsign)
        {
            if (!entityListLoaded)
            {
                // Marked loaded only when the load succeeds, so a failed read is retried on the
                // next lookup.
                entityListLoaded = LoadEntities() == "SUCCESS";
                if (!entityListLoaded)
                {
                    return "FAILED";
                }
            }

            originalCallsign = callsign;


            // Single quotes are doubled so the callsign stays a literal inside the filter
            // expression; only rows whose end column is empty qualify.
            filteredRows = exceptionTable.Select("call = '" + callsign.Replace("'", "''") + "' and end is null");
            count = Enumerable.Count(filteredRows);
            if (count == 1)
            {
                var exceptionMatch = new
                {
                    dxcc = filteredRows[0]["adif"].ToString(),
                    country = filteredRows[0]["entity"].ToString()
                };

                this.jsonResult = Newtonsoft.Json.JsonConvert.SerializeObject(exceptionMatch);
                return this.jsonResult;
            }


            // Example: K1ABC is tried as K1ABC, K1AB, K1A, K1 and K, stopping at the first single
            // match; an empty callsign skips the loop.
            while (callsign.Length >= 1)
            {
                filteredRows = prefixesTable.Select("call = '" + callsign.Replace("'", "''") + "' and end is null");
                if (Enumerable.Count(filteredRows) == 1)
                {
                    var prefixMatch = new
                    {
                        dxcc = filteredRows[0]["adif"].ToString(),
                        country = filteredRows[0]["entity"].ToString()
                    };

                    this.jsonResult = Newtonsoft.Json.JsonConvert.SerializeObject(prefixMatch);

                    recordFound = true;
                    return this.jsonResult;
                }

                callsign = callsign.Substring(0, callsign.Length - 1);
                recordFound = false;
            }

            if (!recordFound)
            {
                // Restores the full callsign, since the prefix loop has shortened it to nothing.
                callsign = originalCallsign;
                while (callsign.Length >= 1)
                {

                    filteredRows = entityTable.Select("prefix = '" + callsign.Replace("'", "''") + "' and end is null");
                    if (Enumerable.Count(filteredRows) == 1)
                    {
                        // The entity table gives the country in its name column, unlike the entity
                        // column read from the other two tables.
                        var entityMatch = new
                        {
                            dxcc = filteredRows[0]["adif"].ToString(),
                            country = filteredRows[0]["name"].ToString()
                        };

                        this.jsonResult = Newtonsoft.Json.JsonConvert.SerializeObject(entityMatch);
                        recordFound = true;
                        return this.jsonResult;
                    }

                    callsign = callsign.Substring(0, callsign.Length - 1);
                    recordFound = false;
                }

            }

            // Reached when no table gave exactly one match at any prefix length.
            return "FAILED";
        }
    }
}
