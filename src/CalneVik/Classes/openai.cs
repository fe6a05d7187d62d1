/*
 * Sends an image and a text prompt to a chat-completions endpoint and returns the reply text. The
 * image is saved as PNG and embedded as a base64 data URL in one user message, along with the
 * prompt. The request names model gpt-4o with max_tokens 300. It posts to the URL in settings,
 * with the given key as a bearer token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace CalneVik.Classes
{
    public class openai
    {
        /// <summary>
        /// Always saves as PNG whatever the source format, which is why the MIME type can be fixed.
        /// </summary>
        private static string EncodeImage(Image image)
        {
            using (var memoryStream = new MemoryStream())
            {
                image.Save(memoryStream, ImageFormat.Png);
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        private static string GetMimeType(Image image)
        {
            // The image is always encoded as PNG
            return "image/png";
        }

        /// <summary>
        /// A non-success status makes EnsureSuccessStatusCode throw HttpRequestException, which
        /// comes back as a string starting "Request Error:". Callers can tell it from an answer
        /// only by that prefix. Other failures, such as invalid JSON or a missing "choices" entry,
        /// are not caught and reach the caller.
        /// </summary>
        public static async Task<string> runPrompt(Image image, string openAISecret, string prompt)
        {
            string base64Image = EncodeImage(image);
            string mimeType = GetMimeType(image);

            // One HttpClient is created per call and disposed when the reply has been read.
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", $"Bearer {openAISecret}");

                var payload = new JObject
                {
                    ["model"] = "gpt-4o",
                    ["messages"] = new JArray
                    {
                        new JObject
                        {
                            ["role"] = "user",
                            ["content"] = new JArray
                            {
                                new JObject { ["type"] = "text", ["text"] = prompt },
                                new JObject
                                {
                                    ["type"] = "image_url",
                                    ["image_url"] = new JObject { ["url"] = $"data:{mimeType};base64,{base64Image}" }
                                }
                            }
                        }
                    },
                    ["max_tokens"] = 300
                };

                var content = new StringContent(payload.ToString(), Encoding.UTF8, "application/json");

                try
                {
                    var response = await httpClient.PostAsync(CalneVik.Properties.Settings.Default.openAIUrl, content);
                    response.EnsureSuccessStatusCode();

                    var responseContent = await response.Content.ReadAsStringAsync();
                    var jsonResponse = JObject.Parse(responseContent);

                    // Takes only the first choice's message content; any other choices in the
                    // reply are ignored.
                    return jsonResponse["choices"][0]["message"]["content"].ToString();
                }
                catch (HttpRequestException e)
                {
                    return $"Request Error: {e.Message}";
                }
            }
        }
    }
}
