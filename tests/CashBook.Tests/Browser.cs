/*
 * Drives the example site over HTTP the way a browser does. Open and Click each store the response
 * in Response and Html, and every later Click, Text, Value or Shows reads that last page. Click
 * rebuilds the form from the page's input tags, fills boxes found by id suffix and posts back to
 * the page's own address. Cookies carry over between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace DotNetNuke.Modules.CashBook.Tests
{
    /// <summary>Posts the example site's forms as a browser does: every field of the page, the clicked button.</summary>
    internal sealed class Browser
    {
        /// <summary>The site that site/start.sh starts; CASHBOOK_SITE points elsewhere.</summary>
        public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("CASHBOOK_SITE") ?? "http://127.0.0.1:8080/");

        /// <summary>
        /// Cookies that the site sets are sent back with every later request from this Browser.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { UseCookies = true });

        public HttpResponseMessage Response { get; private set; }
        public string Html { get; private set; }

        public Browser Open(string path)
        {
            return Load(_client.GetAsync(new Uri(Site, path)).Result);
        }

        /// <summary>Clicks the submit button with this text after typing the values into the boxes with these ids.</summary>
        public Browser Click(string button, params string[] idsAndValues)
        {
            // Submit buttons are left out, so only the one clicked is posted. Two inputs with the
            // same name make ToDictionary throw.
            Dictionary<string, string> fields = Inputs().Where(i => i["type"] != "submit").ToDictionary(i => i["name"], i => i["value"]);
            for (int i = 0; i < idsAndValues.Length; i += 2)
            {
                // idsAndValues comes in pairs of id and value. A box is matched by a name ending
                // in "$" plus the id, and Single throws on no match or on two matches.
                fields[fields.Keys.Single(name => name.EndsWith("$" + idsAndValues[i]))] = idsAndValues[i + 1];
            }
            // The button is found by its caption, and its name and caption are posted as a browser
            // does for the button clicked.
            Dictionary<string, string> clicked = Inputs().Single(i => i["type"] == "submit" && i["value"] == button);
            fields[clicked["name"]] = button;
            return Load(_client.PostAsync(Response.RequestMessage.RequestUri, new FormUrlEncodedContent(fields)).Result);
        }

        public string Text(string id)
        {
            // Returns the text up to the first tag inside the element whose id ends in "_" plus
            // the id. An id with no match gives an empty string.
            return WebUtility.HtmlDecode(Regex.Match(Html, "id=\"[^\"]*_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        public string Value(string id)
        {
            return Inputs().Single(i => i.ContainsKey("id") && i["id"].EndsWith("_" + id))["value"];
        }

        public bool Shows(string id)
        {
            // Unlike Text, this also matches an id with no prefix.
            return Regex.IsMatch(Html, "id=\"([^\"]*_)?" + id + "\"");
        }

        private Browser Load(HttpResponseMessage response)
        {
            Response = response;
            Html = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        private IEnumerable<Dictionary<string, string>> Inputs()
        {
            // Reads the current Html each time it is enumerated, so it always reflects the last
            // page loaded.
            return Regex.Matches(Html, "<input [^>]*>").Cast<Match>().Select(input =>
            {
                var attributes = Regex.Matches(input.Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>()
                                      .ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value));
                // An input with no value attribute is posted as an empty string, as for an empty
                // text box.
                if (!attributes.ContainsKey("value"))
                {
                    attributes["value"] = "";
                }
                return attributes;
            });
        }
    }
}
