/*
 * Exercises Module7's string, path, attribute, buffer and folder-search routines by laying each
 * native structure out as stack longs and casting their addresses to the pointer types expected. A
 * long from Text serves as a string handle, Read turns one back into text, and zero stands for an
 * empty handle. The attribute routines share one stored value, so each test sets it before relying
 * on it.
 */
using System.IO;
using Autodesk.ADPDesktopSDK;
using Autodesk.ADPDesktopSDK.ADPLibraryManager;
using Xunit;
using static Native;

public unsafe class TextAndPathTests
{
    [Fact]
    public void TextJob()
    {
        long apple = Text("apple"), pear = Text("pear"), none = 0;
        // Each ADPString slot holds the address of a handle; empty is a null slot, whereas
        // noneString points at a zero handle.
        long appleString = (long)&apple, pearString = (long)&pear, noneString = (long)&none, empty = 0;
        var a = (ADPString*)&appleString;
        var p = (ADPString*)&pearString;
        Assert.True(Module7.IsStringLess(a, p));
        Assert.False(Module7.IsStringLess(p, a));
        // A zero handle and a null slot compare equal, yet GetCString gives "" for one and null
        // for the other.
        Assert.True(Module7.StringsEqual((ADPString*)&noneString, (ADPString*)&empty));
        Assert.True(Module7.StringsNotEqual(a, p));
        Assert.Equal("apple", new string(Module7.GetCString(a)));
        Assert.Equal("", new string(Module7.GetCString((ADPString*)&noneString)));
        Assert.True(Module7.GetCString((ADPString*)&empty) == null);
        // It returns 1 when the first text sorts after the second, as pear does after apple.
        Assert.Equal(1, Module7.CompareStringImpls((ADPStringImpl*)&pear, (ADPStringImpl*)&apple));
        Assert.Equal((long)&apple, (long)Module7.AsStdString((ADPStringImpl*)&apple));
        Assert.Equal((sbyte)'q', Module7.ToLowerByte(null, (sbyte)'Q'));
        Assert.Equal('z', Module7.ToLowerChar(null, 'Z'));

        // Each assignment leaves the destination holding the source's text, and the Clear routines
        // reset a handle to zero, which the final sum checks.
        long target = Text("old"), item = 0;
        Module7.AssignVectorHandle((StdStringBase*)&target, (StdStringBase*)&apple);
        Assert.Equal("apple", Read(&target));
        Module7.AssignVectorHandleIfDifferent((StdStringBase*)&target, (StdStringBase*)&pear);
        Assert.Equal("pear", Read(&target));
        Module7.ClearVectorHandle((StdStringBase*)&target);
        Module7.AssignVectorItemHandle((StdString*)&item, (StdString*)&pear);
        Module7.AssignVectorItemHandleIfDifferent((StdString*)&item, (StdString*)&apple);
        Assert.Equal("apple", Read(&item));
        Module7.ClearVectorItemHandle((StdString*)&item);
        Assert.Equal(0L, target + item);

        StlCharPointer chars;
        StlWideCharPointer wide;
        // wide gets a Text handle written straight into its first word; At indexes by element, and
        // clearing zeroes that first word.
        Module7.SetCharPointer(&chars, Utf8("abc"));
        Assert.Equal((sbyte)'c', *Module7.GetCharPointerAt(&chars, 2));
        Assert.Equal((sbyte)'a', *Module7.GetCharPointerBegin(&chars));
        Module7.ClearCharPointer(&chars);
        *(long*)&wide = Text("xyz");
        Assert.Equal('y', *Module7.GetWideCharPointerAt(&wide, 1));
        Assert.Equal('x', *Module7.GetWideCharPointerBegin(&wide));
        Module7.ClearWideCharPointer(&wide);
        Assert.Equal(0L, *(long*)&chars + *(long*)&wide);
    }

    [Fact]
    public void SelfAssignmentKeepsTheText()
    {
        // Assigning a handle to itself through each routine must keep its text.
        long s = Text("same");
        Module7.AssignVectorHandleIfDifferent((StdStringBase*)&s, (StdStringBase*)&s);
        Module7.AssignVectorItemHandleIfDifferent((StdString*)&s, (StdString*)&s);
        Module7.AssignVectorHandle((StdStringBase*)&s, (StdStringBase*)&s);
        Assert.Equal("same", Read(&s));
    }

    [Fact]
    public void PathsAndLibraryEntriesJob()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(System.IO.Path.Combine(folder, "b.dll"), "");
        Directory.CreateDirectory(System.IO.Path.Combine(folder, "a"));

        // The relative path resolves against the current directory, not the temp folder: x/..
        // cancels out, leaving b.dll there; the one-argument overload rewrites "." in place.
        long relative = Text("x/../b.dll"), full = 0, cwd = Text(".");
        var path = (Autodesk.ADPDesktopSDK.Path*)&full;
        Module7.NormalizePath(path, (StdStringBase*)&relative);
        Assert.Equal(System.IO.Path.GetFullPath("b.dll"), Read(&full));
        Module7.NormalizePath((Autodesk.ADPDesktopSDK.Path*)&cwd);
        Assert.Equal(Directory.GetCurrentDirectory(), Read(&cwd));
        Assert.True(Module7.PathsNotEqual(path, (Autodesk.ADPDesktopSDK.Path*)&cwd));
        Assert.True(Module7.PathsEqual(path, path));

        long dir = Text(folder), file = Text(System.IO.Path.Combine(folder, "b.dll")), missing = Text(folder + "/none");
        // With the Directory flag stored only the folder passes; after storing 0 the file passes
        // and the missing path still fails.
        Module7.SetAttribute((uint)FileAttributes.Directory);
        Assert.True(Module7.CheckPathAttribute((Autodesk.ADPDesktopSDK.Path*)&dir));
        Assert.False(Module7.CheckPathAttribute((Autodesk.ADPDesktopSDK.Path*)&file));
        Assert.Equal(0u, Module7.SetAttributeIfChanged(0, false));
        Assert.True(Module7.CheckPathAttribute((Autodesk.ADPDesktopSDK.Path*)&file));
        Assert.False(Module7.CheckPathAttribute((Autodesk.ADPDesktopSDK.Path*)&missing));
        Assert.Equal(0u, Module7.GetAttribute());

        long binary = Text(folder + "/b.dll"), resource = Text("res.json");
        StdOutputBuffer buffer;
        // The resource lands beside the binary and the length counts characters: folder "/tmp/q"
        // (6) gives "/tmp/q/res.json", 6 + 9. The buffer is UTF-16, so the offset of 'r' is
        // (folder.Length + 1) * 2 bytes.
        Assert.Equal((ulong)(folder.Length + 9), Module7.ResolveLibraryPath(&buffer, (StdString*)&binary, (StdString*)&resource, true));
        Assert.Equal(folder + "/res.json", new string((char*)Module7.GetByteBufferBegin(&buffer)));
        Assert.Equal((byte)'r', *Module7.GetByteBufferAt(&buffer, (ulong)(folder.Length + 1) * 2));
        Module7.ClearByteBuffer(&buffer);

        long manager = 0;
        // A zero first word reads as empty, a nonzero one as not empty.
        Assert.True(Module7.IsManagerEmpty((LibraryPathManager*)&manager));
        manager = 1;
        Assert.False(Module7.IsManagerEmpty((LibraryPathManager*)&manager));

        long entry = 0;
        Module7.AssignEntryPath((ADPLibraryEntry*)&entry, (Autodesk.ADPDesktopSDK.Path*)&file);
        Assert.True(Module7.PathsEqual(Module7.GetEntryPath((ADPLibraryEntry*)&entry), (Autodesk.ADPDesktopSDK.Path*)&file));

        long holder = 0;
        // A 32-byte block stands for a path whose first word is its handle; the holder takes the
        // block's address as is, and clearing or releasing leaves the slot zero.
        var held = (Autodesk.ADPDesktopSDK.Path*)Module7.@new(32);
        *(long*)held = Text("held");
        Module7.SetPathHolderValueRaw((StdTreeNode*)&holder, held);
        Assert.Equal((long)held, (long)Module7.GetPathHolderValue((StdTreeNode*)&holder));
        var next = (Autodesk.ADPDesktopSDK.Path*)Module7.@new(32);
        *(long*)next = 0;
        Module7.SetPathHolderValue((StdTreeNode*)&holder, next);
        Assert.Equal((long)next, holder);
        Module7.ClearPathHolder((StdTreeNode*)&holder);
        Assert.Equal(0L, holder);
        holder = (long)Module7.@new(32);
        *(long*)holder = 0;
        Module7.ReleaseDataBlock((Autodesk.ADPDesktopSDK.gp.__l2.Data*)&holder);
        Assert.Equal(0L, holder);

        // Walk the folder until the callback finds the file, as the library search does.
        long* finder = stackalloc long[2] { Text(folder), 0 };
        // finder pairs the folder handle with a zeroed second word; the loop counts entries for
        // which both calls return 1, and the walk should stop on b.dll after one step.
        long found = 0, wanted = Text("/elsewhere/B.DLL");
        int stepped = 0;
        while (Module7.FindNext((Finder*)finder, (FindData*)&found) == 1 && Module7.EnumerateCallback((FindData*)&found, &wanted) == 1)
        {
            stepped++;
        }
        Assert.Equal(("b.dll", 1), (Read(&found), stepped));
        // FindNext returns 0 once the walk is exhausted and when the folder handle is zero.
        Assert.Equal(0, Module7.FindNext((Finder*)finder, (FindData*)&found));
        finder[0] = 0;
        Assert.Equal(0, Module7.FindNext((Finder*)finder, (FindData*)&found));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void MaxValueLeavesTheAttributeUnlessForced()
    {
        // uint.MaxValue keeps and returns the stored value unless the flag is true; an ordinary
        // value such as 7 is stored and returned.
        Module7.SetAttribute(5);
        Assert.Equal(5u, Module7.SetAttributeIfChanged(uint.MaxValue, false));
        Assert.Equal(5u, Module7.GetAttribute());
        Assert.Equal(uint.MaxValue, Module7.SetAttributeIfChanged(uint.MaxValue, true));
        Assert.Equal(7u, Module7.SetAttributeIfChanged(7, false));
    }
}
