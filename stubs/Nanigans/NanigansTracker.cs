// Stand-in for the Java side of the Nanigans ad-attribution tracker (com.elroria.core.nanigans.NanigansTracker), an
// ad service that is not rebuilt: AndroidNanigansService reaches it through the Java bridge stand-in. It keeps the ids
// it is started with and says so on the console; nothing is sent anywhere.
using System;
using UnityEngine;

namespace Nanigans
{
    [JavaClass("com.elroria.core.nanigans.NanigansTracker")]
    public class NanigansTracker
    {
        private static NanigansTracker instance;

        public string FacebookAppId { get; private set; }
        public int NanigansAppId { get; private set; }

        public static NanigansTracker getInstance()
        {
            return instance ?? (instance = new NanigansTracker());
        }

        public void init(string fbAppId, int nanAppId)
        {
            FacebookAppId = fbAppId;
            NanigansAppId = nanAppId;
            Console.WriteLine("NanigansTracker: started for Facebook app " + fbAppId + ", Nanigans app " + nanAppId);
        }
    }
}
