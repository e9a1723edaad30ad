/*
 * Exposes the typed result of an asynchronous getEESummary call, raising any failure or
 * cancellation before the stored result is cast.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace FenvoMex.ESService {
	public partial class getEESummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		
		public getEESummaryResponse Result {
			get {
				// Throws here when the call failed or was cancelled, so the cast below is never
				// reached.
				this.RaiseExceptionIfNecessary();
				return ((getEESummaryResponse)(this.results[0]));
			}
		}
	}
}
