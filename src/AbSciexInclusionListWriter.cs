/*
 * Writes each peak as one line holding its m/z and mean retention time in minutes, for a MEF
 * export contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Text;
using MsmsImportExport;

namespace ABSciexInclusionListExport {
	public static class AbSciexInclusionListWriter {
		[Export("Nonlinear.Rothbury.Lcms.InclusionListWriter2")]
		[ExportMetadata("Name", "SCIEX inclusion list")]
		[ExportMetadata("FileFilter", "SCIEX inclusion list files (*.txt)|*.txt")]
		public static void Export(IEnumerable<IDictionary<string, object>> peaks, Stream stream) {
			// The writer is never disposed, so the caller's stream stays open; the Flush at the
			// end writes out the buffered text.
			StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) {AutoFlush = false};

			bool firstPeak = true;
			foreach (IDictionary<string, object> peak in peaks) {
				// A line break goes only between entries, so there is no trailing newline and
				// empty input writes nothing.
				if (firstPeak) {
					firstPeak = false;
				} else {
					// One mass/time entry a line.
					writer.WriteLine();
				}
				writer.Write(ToString(peak));
			}

			writer.Flush();
		}


		private static string ToString(IDictionary<string, object> peak) {
			double time = peak.Get<TimeSpan>("retentionTimeMean").TotalMinutes;
			double mass = peak.Get<double>("mz");
			// Invariant culture keeps a dot separator; m/z 445.12 at 12.5 minutes gives
			// "445.1200\t12.5000".
			return string.Format(CultureInfo.InvariantCulture, "{0:F4}\t{1:F4}", mass, time);
		}
	}
}
