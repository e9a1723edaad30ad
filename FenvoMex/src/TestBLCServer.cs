/*
 * A ServerModel whose Start does nothing and whose checks give fixed answers: every credential is
 * authorized, passwords come back unchanged, and lookups return an empty string.
 */
using System;
using System.Net.Mail;

using Dart.Sockets;
using FenvoMex;

namespace FenvoMex
{
   internal class TestBLCServer : ServerModel
   {
      const string NL = "\r\n";		// newline
      bool _useInternalInterfaces = false;

      private String m_Estatus = string.Empty;
      private String m_Edate = string.Empty;
      private String m_line1 = string.Empty;
      private String m_city = string.Empty;
      private String m_state = string.Empty;
      private String m_zipcode = string.Empty;
      private String m_EmdeonControl = string.Empty;
      private String MVIPayload = string.Empty;
      
      public TestBLCServer()
      {
      }

      public override ServerModel Clone()
      {
         // Returns a new instance rather than a copy, so every string field starts empty again.
         return new TestBLCServer();
      }

      public override void Start(Dart.Sockets.TcpBase tcp, gDataClass theData)
      {  
      }

      public bool CheckAuthorization(string Username, string Password)
      {
          // Grants access for any credentials, including null or empty ones.
          return true;
      }

      public string DecryptPassword(String Password)
      {
          return Password;
      }

      public string GetPassword(string Username)
      {
          
          return "";
      }

      /// <summary>
      /// The values follow the sign of a comparison result: negative, zero or positive.
      /// </summary>
      private enum DateComparisonResult
      {
          Earlier = -1,
          TheSame = 0,
          Later = 1
      }
   }
}
