/*
 * Declares the operations a remoting server offers: opening and closing a session, polling status,
 * starting import, barcode and auto-index runs with stored or passed profiles, and exchanging the
 * whole Config. It also covers licence, backup, recovery, history, feature and start-time queries.
 */
using System;
using System.Collections.Generic;

namespace CalreTo.Remoting
{

    internal interface IRemoting
    {
        bool? Helo();

        bool? Bye();

        Version GetServerVersion();

        /// <summary>
        /// The status is delivered through out parameters. status_exception is a nullable struct,
        /// so it can be null when there is no exception entry.
        /// </summary>
        bool? GetAktStatus(out short status_no, out string status_profil, out string status_text, out short status_percent, out StatusException? status_exception);
        
        bool? StartImport();

        bool? StartImport(List<ImportProfil> profile);

        bool? StartBarcodeerkennung();

        bool? StartBarcodeerkennung(List<BarcodeProfil> profile);

        bool? StartAutoIndex();

        bool? StartAutoIndex(List<AutoIndexProfil> profile);

        Config GetConfig();

        bool? SetConfig(Config config);

        int GetNextGuid();

        LicenseInfos GetLicenseInfos();

        bool CreateBackup(string output_file);

        bool RunRecovery(string input_file);

        History GetHistory();

        bool SetHistory_MaxLines(int max_lines);

        Feature_Reply GetFeatures();

        DateTime GetServerStartTime();
    }
}
