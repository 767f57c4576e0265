/*
 * Checks that an ad item tied to the converted trigger opens its window once per day. The test
 * writes a one-item settings file and picks a registry path unique to this run. It connects an
 * AdHelper to a small event source and fires that event twice. It then checks that exactly one
 * window was read, with the tracking query appended to its URL, and that today's date was stored
 * under the item's subkey. The finally block removes the temporary file and the registry key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LORMETO.MessagePro;
using Microsoft.Win32;
using Xunit;

namespace VideoToFlash.Tests
{
    public class AdHelperTests
    {
        /// <summary>
        /// The caller's part, as in LORMETO.MessagePro/README.md: raises Trigger when a conversion has finished.
        /// </summary>
        class ConvertEvents : IAdControl
        {
            public event ADTriggerEventHandler Trigger;

            /// <summary>
            /// The null check makes firing before any handler is attached do nothing.
            /// </summary>
            public void Converted()
            {
                if (Trigger != null)
                    Trigger(this, new ADTriggerEventArgs(ADTriggerNames.Converted, "after_convert"));
            }
        }

        [Fact]
        public void ConvertedTriggerShowsItsAdWindowOncePerDay()
        {
            string settings = Path.GetTempFileName();
            File.WriteAllText(settings,
                "<ADItems><Item name=\"converted\" status=\"1\"><url>http://www.samplevendor.example/offer.html</url>" +
                "<openType>2</openType><registeredType>0</registeredType><versionType>0</versionType>" +
                "<cycle>DAY</cycle></Item></ADItems>");
            // A new GUID for each run means no date left by an earlier run can suppress the
            // window, and the cleanup deletes only this run's key.
            string registryPath = "Software\\VideoToFlash.Tests-ads-" + Guid.NewGuid().ToString("N");
            List<string> shown = new List<string>();
            // The ad window is modal: a timer in its message loop reads and closes it.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is FrmAD)
                    {
                        // The window's URL label is read by name, searching nested controls,
                        // before the form is closed.
                        shown.Add(form.Controls.Find("lblURL", true)[0].Text);
                        form.Close();
                        break;
                    }
                }
            };
            try
            {
                ConvertEvents events = new ConvertEvents();
                AdHelper ads = new AdHelper(events);
                ads.SetProductInfo("VideoToFlash", false, false, registryPath);
                ads.LoadADSettingFile(settings);
                closer.Start();
                events.Converted();
                // The second trigger comes on the same day as the first, so with a DAY cycle it is
                // expected to show nothing; the assertion below allows a single entry.
                events.Converted();

                Assert.Equal(new[] { "http://www.samplevendor.example/offer.html?utm_source=VideoToFlash&utm_medium=after_convert&utm_campaign=product" }, shown);
                DateTime now = DateTime.Now;
                // The stored date has no zero padding on month or day, so the expected text is
                // built from the plain integers.
                Assert.Equal(now.Year + "-" + now.Month + "-" + now.Day,
                    RegistryHelper.ReadRegValueString(Registry.CurrentUser, registryPath + "\\converted", ADItem.LAST_OPEN_TIME_KEY));
            }
            finally
            {
                closer.Dispose();
                File.Delete(settings);
                // Passing false means no exception is thrown if the key was never created.
                Registry.CurrentUser.DeleteSubKeyTree(registryPath, false);
            }
        }
    }
}
