#:project src/AbSciexInclusionListExport.csproj
// Stands in for the host application: loads the plug-in with MEF by its contract and hands it
// the peaks given as "m/z minutes" pairs, with standard output as the file's stream.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Reflection;

List<IDictionary<string, object>> peaks = new List<IDictionary<string, object>>();
for (int i = 0; i + 1 < args.Length; i += 2) {
	peaks.Add(new Dictionary<string, object> {
		{"mz", double.Parse(args[i], CultureInfo.InvariantCulture)},
		{"retentionTimeMean", TimeSpan.FromMinutes(double.Parse(args[i + 1], CultureInfo.InvariantCulture))}
	});
}
CompositionContainer container = new CompositionContainer(new AssemblyCatalog(Assembly.Load("AbSciexInclusionListExport")));
Action<IEnumerable<IDictionary<string, object>>, Stream> export = container.GetExportedValue<Action<IEnumerable<IDictionary<string, object>>, Stream>>("Nonlinear.Rothbury.Lcms.InclusionListWriter2")!;
using (Stream stream = Console.OpenStandardOutput()) {
	export(peaks, stream);
}
