/*
 * A serializable value record of licence details: type, scope, expiry, owner, included modules,
 * overall validity, and levels for auto-index and import, as returned by GetLicenseInfos.
 */
using System;

namespace CalreTo.Remoting
{
    [Serializable]
    internal struct LicenseInfos
    {
        internal string license_typ;
        internal string license_validfor;
        internal DateTime license_validto;
        internal string license_owner;
        internal bool license_contains_barcode;
        internal bool license_contains_autoindex;
        internal bool license_contains_quickfinder;
        internal bool license_contains_import;
        internal bool license_is_valid;
        internal short license_level_autoindex;
        internal short license_level_import;
    }
}
