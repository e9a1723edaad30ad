/*
 * Runs a line-based command session for the control port. ProcessCommand takes one command line
 * and returns a reply line, plus whether the session should go on. Start runs that loop itself
 * over the raw network stream and sends a greeting first, while ConnectedClient calls
 * ProcessCommand directly for lines it has read over TLS. Login state is kept in the username and
 * password fields, so one instance serves one connection. Until those stored credentials pass
 * CheckAuthorization, only USER, PASS and PING are accepted; after that, SET_CFG, GET_CFG, QUIT
 * and PING are.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace FenvoMex
{
    // Summary:
    //		This is the Command and Control server class.  It manages commands
    //      sent to LANMERO Service over the network.
    internal class CCCServer : ServerModel
    {
        private const string NL = "\r\n";
        private const int BUFFERSIZE = 4096;
        private const string GREETING = "LANMERO Server (v3.0.0.0)";
        private const string ERR_ILLEGAL_COMMAND = "-ERR illegal command";
        private const string ERR_NO_SUCH_MESSAGE = "-ERR no such message";
        /// <summary>
        /// Credentials collected by USER and PASS. They last across calls and are checked again at
        /// the start of every ProcessCommand.
        /// </summary>
        private string username;
        private string password;
        private bool Authorized = true;


        public CCCServer() : base()
        {

        }

        /// <summary>
        /// Returns a new instance with no stored credentials instead of copying this one's login
        /// state.
        /// </summary>
        public override ServerModel Clone()
        {
            return new CCCServer();
        }

        /// <summary>
        /// Reads commands until ProcessCommand returns false or ReadLine returns null at end of
        /// stream. AutoFlush sends each reply line before the next read blocks.
        /// </summary>
        public void Start(TcpClient tcp, gDataClass ConfigurationData, ConnectedClient myConnectedClient)
        {
            bool going = true;
            string response;

            using (StreamReader input = new StreamReader(tcp.GetStream()))
            {
                using (StreamWriter output = new StreamWriter(tcp.GetStream()))
                {
                    output.AutoFlush = true;
                    output.WriteLine("+OK LANMERO Server (v3.0.0.0)");

                    string command = input.ReadLine();
                    while (going && command != null)
                    {
                        going = ProcessCommand(command, ConfigurationData, myConnectedClient, out response);
                        output.WriteLine(response);
                        command = input.ReadLine();
                    }
                }
            }

        }


        public bool ProcessCommand(string command, gDataClass ConfigurationData, ConnectedClient myConnectedClient, out string Response)
        {
            Response = null;

            // Splits on single spaces, so "USER  name" with two spaces gives three tokens and
            // fails the Length == 2 checks below.
            string[] tokens = command.Split(new char[] { ' ' });
            // Upper-casing makes command names case-insensitive; arguments keep their case.
            string cmd = tokens[0].ToUpper().Trim();


            // Check Authorizations
            Authorized = CheckAuthorization(username, password);

            // If we are not Authorized we will require the use of the USER, PASS and PING commands
            if (!Authorized)
            {
                // USER only records the name; nothing is verified until PASS.
                if (cmd == "USER" && tokens.Length == 2)
                {
                    username = tokens[1];
                    Response = "+OK send password";
                    return true;
                }
                else if (cmd == "PASS" && tokens.Length == 2)
                {
                    // The new password is checked against the stored name before it is stored. A
                    // failed PASS still replaces the stored password, and a PASS with no earlier
                    // USER fails because the name is still null.
                    Authorized = CheckAuthorization(username, tokens[1]);
                    password = tokens[1];
                    if (Authorized)
                    {
                        Response = "+OK user " + username + " logged in";
                    }
                    else
                        Response = "-ERR Authorization failed";

                    return true;
                }
                else if (cmd == "PING")
                {
                    Response = "+OK";
                    // PING answers and then returns false in both branches, so the caller ends the
                    // session after replying.
                    return false;
                }

                Response = ERR_ILLEGAL_COMMAND;
                return true;
            }

            switch (cmd)
            {
                case "SET_CFG":
                    try
                    {
                        string newResponse = "";

                        if (tokens.Length == 2)
                        {
                            Response = newResponse;
                        }
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = string.Format("SET_CFG-{0}", ex);
                    } 
                    break;

                case "GET_CFG":
                    try
                    {
                        string sCurrentConfigData = "";
                        Response = sCurrentConfigData;
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = string.Format("REV_G270-{0}", ex);
                    }
                    break;


                case "QUIT":
                    Response = "+OK Goodbye...come back soon!";
                    return false;

                case "PING":
                    Response = "+OK";
                    return false;

                default:
                    Response = ERR_ILLEGAL_COMMAND;
                    break;
            }

            return true;
        }

        /// <summary>
        /// True only when both values are non-empty and the password equals the user's stored
        /// password after it passes through DecryptPassword.
        /// </summary>
        public bool CheckAuthorization(string Username, string Password)
        {
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password) && Password == DecryptPassword(GetPassword(Username)))
                return true;
            else
                return false;
        }

        public string DecryptPassword(string Password)
        {
            return Password;
        }

        public string GetPassword(string Username)
        {
            try
            {

            }
            catch
            {

            }
            return "";
        }
    }
}
