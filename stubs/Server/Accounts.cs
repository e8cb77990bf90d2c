// Stand-in for the game's servers: the phone accounts and the login tokens, kept in memory.
using System;
using System.Collections.Generic;

namespace GopherServer
{
    public class Accounts
    {
        readonly object sync = new object();
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();    // phone -> password as the client encodes it
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();       // token -> phone
        readonly Dictionary<string, string> lastToken = new Dictionary<string, string>();    // phone -> its live token

        public bool Exists(string phone)
        {
            lock (sync)
            {
                return passwords.ContainsKey(phone);
            }
        }

        // Returns a new token, or null when the phone is taken.
        public string Register(string phone, string password)
        {
            lock (sync)
            {
                if (passwords.ContainsKey(phone))
                {
                    return null;
                }
                passwords[phone] = password;
                return NewToken(phone);
            }
        }

        // Returns a fresh token, or null for an unknown phone or a wrong password.
        public string Login(string phone, string password)
        {
            lock (sync)
            {
                string stored;
                if (!passwords.TryGetValue(phone, out stored) || stored != password)
                {
                    return null;
                }
                return NewToken(phone);
            }
        }

        // False for an unknown phone.
        public bool SetPassword(string phone, string password)
        {
            lock (sync)
            {
                if (!passwords.ContainsKey(phone))
                {
                    return false;
                }
                passwords[phone] = password;
                return true;
            }
        }

        // The account (phone) a login token belongs to, or null.
        public string AccountOfToken(string token)
        {
            lock (sync)
            {
                string phone;
                return tokens.TryGetValue(token, out phone) ? phone : null;
            }
        }

        // One live token per account: a new login replaces the last one.
        string NewToken(string phone)
        {
            string old;
            if (lastToken.TryGetValue(phone, out old))
            {
                tokens.Remove(old);
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = phone;
            lastToken[phone] = token;
            return token;
        }
    }
}
