/*
 * Wraps the FISSR03 report in a component that a Crystal Reports viewer can cache. Caching is on,
 * database logon info is not shared, and the timeout is the library default. Each CreateReport
 * call builds a new FISSR03 and gives it this component's Site.
 */
#pragma warning disable 1591

namespace FI {
    
    
    /// <summary>
    /// Summary description for FISSR03.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedFISSR03 : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedFISSR03() {
        }
        
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assigned values are discarded, so the getter's fixed value always wins; the same
            // holds for the other two setters.
            set {
                // do nothing
            }
        }
        
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing;
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            FISSR03 rpt = new FISSR03();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// No per-request key is built: every request gets null back.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
