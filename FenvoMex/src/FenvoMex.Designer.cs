using System.Data.SqlClient;
using System.Net.Sockets;
using System.ServiceProcess;
using Dart.Sockets;
using ESERVICELib;
using GalneNoToolkit;

namespace FenvoMex
{
    public partial class FenvoMex : ServiceBase
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
