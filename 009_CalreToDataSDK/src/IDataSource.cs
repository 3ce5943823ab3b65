using System.Windows.Forms;

namespace CalreTo.Data.SDK
{
    /// <summary>
    /// Eine IDataSource muss die erste Schnittstelle sein, die eine Datenquelle durchlaufen muss.
    /// Sie ist nicht alleine verwendbar. Sie ist die Basisklasse, die alle Datenquellen verwenden.
    /// </summary>
    public abstract class IDataSource : System.IDisposable
	{
        /// <summary>
        /// Dieses Delegate definiert den Funktions-Typ eines Aufrufes für die Herzschlag-Funktion.
        /// Dabei können Sie die in Sekunden geforderte Verlängerung der letzten Programmantwort angeben ("additional_time_needed").
        /// </summary>
        public delegate void PerformHeartBeat_Delegate(uint additional_time_needed = 0);

        /// <summary>
        /// Basiskonstruktor
        /// </summary>
        /// <param name="PerformHeartBeat">Ihre Ausführungsklasse kann über die angegebene Methode ("PerformHeartBeat_Delegate") im Fehlerfall eine Watchdog-Funktionalität nutzen.</param>
        public IDataSource(PerformHeartBeat_Delegate PerformHeartBeat) {}

        /// <summary>
        /// Diese Methode gibt die obere Schranke aller Lizenztypen wieder, die diese Datenquelle sehen dürfen.
        /// 
        /// Bei einer Standard-Datenquelle sollte diese Methode nicht überschrieben werden.
        /// </summary>
        virtual public short[] LicenseLevels => new short[] { 0, 10, short.MaxValue };

        /// <summary>
        /// Konfigurieren Sie, ob vom UserInterface aus mit dem ConfigDialog gearbeitet werden kann.
        /// </summary>
        virtual public void SetConfigDialogEnabled(bool Enabled, Control Parent = null)
        {
            // Without a parent control this base version does nothing; overrides that show their
            // own dialog should keep this behaviour for a null parent.
            if (Parent != null)
                Parent.Enabled = Enabled;
        }

        /// <summary>
        /// Diese Methode löscht alle managed und auch unmanaged Ressourcen, die beanspruch werden.
        /// </summary>
        abstract public void Dispose();

        /// <summary>
        /// Diese Methode gibt den Namen des Moduls wieder.
        /// </summary>
        abstract public string GetModuleName();

        /// <summary>
        /// Diese Methode gibt die Version des Moduls wieder.
        /// </summary>
        abstract public string GetModuleVersion();

        /// <summary>
        /// Diese Methode gibt den Konfigurations-Dialog wieder.
        /// </summary>
        abstract public Form GetConfigDialog();

        /// <summary>
        /// Diese Methode gibt die Konfiguration in einem String wieder.
        /// </summary>
        abstract public string GetConfig();

        /// <summary>
        /// Diese Methode setzt die Konfiguration über einen String.
        /// </summary>
        abstract public bool SetConfig(string config);

    }
}
