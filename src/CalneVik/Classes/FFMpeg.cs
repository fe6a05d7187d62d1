/*
 * Gets a media file's duration by running ffmpeg.exe from the startup folder with only "-i" and
 * the path, then parsing its "Duration:" line into milliseconds. The result is keyed by success.
 * It holds {true: ms} when the line is found and {false: -1} when any exception is thrown. It is
 * empty when neither stream has such a line. Standard output is scanned line by line while
 * standard error is collected at the same time, then scanned after.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    public class FFMpeg
    {
        /// <summary>
        /// Contains no await, so the whole run, including waiting for ffmpeg, completes before the
        /// task is returned.
        /// </summary>
        public async Task<Dictionary<bool,Double>> getMilliSeconds(String filePath)
        {
            Double duration = 0;
            Dictionary<bool, Double> output = new Dictionary<bool, Double>();
            try
            {
                using Process ffmpegProcess = new Process();
                ffmpegProcess.StartInfo = new ProcessStartInfo()
                {
                    FileName = Path.Combine(Application.StartupPath, "ffmpeg.exe"),
                    Arguments = string.Format(" -i \"{0}\"", filePath),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };

                // uses the StandardError stream because FFMpeg redirects all stream to stderr; it is
                // read to its end meanwhile, so a long listing cannot fill the pipe and stop ffmpeg
                ffmpegProcess.Start();
                Task<string> errorText = ffmpegProcess.StandardError.ReadToEndAsync();
                String currentLine;
                while ((currentLine = ffmpegProcess.StandardOutput.ReadLine()) != null)
                {
                    if (currentLine.Trim().StartsWith("Duration:"))
                    {
                        // Example: "Duration: 00:01:02.50, start: 0.000000" trims and splits to
                        // "00:01:02.50", which parses to 62,500 ms. A value such as "N/A" makes
                        // TimeSpan.Parse throw, which yields {false: -1}.
                        duration = TimeSpan.Parse(currentLine.Trim().Split(',')[0].Replace("Duration: ", "").Trim()).TotalMilliseconds;
                        output.Add(true, duration);
                        break;
                    }
                }
                // Result blocks until ffmpeg closes standard error, which normally happens as it
                // exits.
                StringReader errorLines = new StringReader(errorText.Result);
                while ((currentLine = errorLines.ReadLine()) != null)
                {
                    if (currentLine.Trim().StartsWith("Duration:"))
                    {
                        duration = TimeSpan.Parse(currentLine.Trim().Split(',')[0].Replace("Duration: ", "").Trim()).TotalMilliseconds;
                        output.Add(true, duration);
                        break;
                    }
                }

                // Called only after both streams are read to their end, so the wait cannot stall
                // on a full pipe.
                ffmpegProcess.WaitForExit();
            }
            catch (Exception)
            {
                output.Add(false, -1);
            }
            return output;
        }
    }
}
