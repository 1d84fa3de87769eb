/*
 * Keeps the list of pending orders in an ArrayList and stores or reloads the whole object through
 * ConfigManager. Adding skips an order that ArrayList.Contains already finds, so the list holds no
 * duplicates by Equals. Save and Load turn any exception into false or null, so callers must check
 * the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using fenvavik.OrderModel;

namespace fenvavik.utils.SendOrder
{
    public class Config
    {
        [XmlArrayItem(typeof(Order))]
        public ArrayList hDirs;

        public Config()
        {
            hDirs = new ArrayList();
        }

        public bool addOrder(Order ord)
        {
            if (!hDirs.Contains(ord))
            {
                hDirs.Add(ord);
            }
            // Returns true whether or not the order was added, so the result cannot tell a new
            // order from a duplicate.
            return true;
        }

        public bool removeDir(Order ord)
        {
            if (hDirs.Contains(ord))
            {
                hDirs.Remove(ord);
            }
            return true;
        }

        public ArrayList getDirs()
        {
            // Returns the live list rather than a copy, so a caller's changes alter this
            // configuration directly.
            return this.hDirs;
        }

        public static bool Save(string strFile, Config cfg)
        {
            try
            {
                ConfigManager.Save(strFile, cfg);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static Config Load(string strFile)
        {
            try
            {
                Config hcfg = (Config)ConfigManager.Load(strFile, typeof(Config));
                return hcfg;
            }
            catch (Exception)
            {
                // A missing, unreadable or malformed file all give null here, with no way to tell
                // them apart.
                return null;
            }
        }
    }
}
