// Writes public copies of assemblies, as ZenmeRex's author compiled against: every type, method and
// field becomes public (fields stay where a same-named event would clash). Usage: Publicize OUTDIR DLL... [DIR...]
// (each DIR is searched for the assemblies the DLLs reference: writing a copy resolves its constants' types).
using System.IO;
using System.Linq;
using Mono.Cecil;

static class Program
{
    static int Main(string[] args)
    {
        Directory.CreateDirectory(args[0]);
        var searchDirs = args.Skip(1).Where(Directory.Exists).ToList();
        foreach (var path in args.Skip(1).Where(File.Exists))
        {
            var resolver = new DefaultAssemblyResolver();
            resolver.AddSearchDirectory(Path.GetDirectoryName(path));
            foreach (var dir in searchDirs) resolver.AddSearchDirectory(dir);
            using var assembly = AssemblyDefinition.ReadAssembly(path, new ReaderParameters { AssemblyResolver = resolver });
            foreach (var type in assembly.MainModule.GetTypes())
            {
                if (type.IsNested) type.IsNestedPublic = true; else type.IsPublic = true;
                foreach (var method in type.Methods) method.IsPublic = true;
                var eventNames = type.Events.Select(e => e.Name).ToHashSet();
                foreach (var field in type.Fields.Where(f => !eventNames.Contains(f.Name))) field.IsPublic = true;
            }
            assembly.Write(Path.Combine(args[0], Path.GetFileName(path)));
        }
        return 0;
    }
}
