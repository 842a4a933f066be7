/*
 * Exposes a run of public static entry points on Funcs, each taking a RecompContext and passing it
 * straight to the Patches member that bears its own name. Data and control take one path in every
 * entry: the caller's ctx goes into Invoke, the handler runs, and control comes back with nothing
 * produced here. No entry keeps fields, reads or writes ctx, or calls another entry. The only
 * state involved is ctx and whatever the handlers touch, and callers and handlers alone decide the
 * order of calls. Entries appear in ascending order of name suffix, from FUN_0206A47C to
 * FUN_020751A4, the same two names that bound the file path.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Every method in this class has this same shape. Each is a fixed public entry that hands the
    /// whole processor state to the Patches member of the same name. Callers bind to these entries
    /// and never to the handlers, so a routine can be changed on the Patches side without touching
    /// any call site. An entry and its handler must keep matching names, so renaming one means
    /// renaming the other.
    /// </summary>
    public static void FUN_0206A47C(RecompContext ctx)
    {
        // The handler is reached through Patches each time this entry runs rather than being held
        // here. Whatever Patches.FUN_0206A47C provides at call time is what receives ctx. This
        // entry does no work before or after the call, so all behaviour, and any change to ctx,
        // comes from the handler.
        Patches.FUN_0206A47C.Invoke(ctx);
    }

    /// <summary>
    /// This has the same forwarding shape as FUN_0206A47C. Only the name differs, and the name
    /// alone picks which Patches member gets ctx.
    /// </summary>
    public static void FUN_0206A488(RecompContext ctx)
    {
        // Invoke is called with no try, catch or finally around it. An exception raised by the
        // handler reaches the caller of FUN_0206A488 unchanged, and no cleanup runs here on either
        // the normal or the exceptional path.
        Patches.FUN_0206A488.Invoke(ctx);
    }

    /// <summary>
    /// The void return means a caller of FUN_0206A494 learns the outcome only through ctx or other
    /// state the handler changes. This entry adds no status code or flag of its own to report
    /// success or failure.
    /// </summary>
    public static void FUN_0206A494(RecompContext ctx)
    {
        Patches.FUN_0206A494.Invoke(ctx);
    }

    /// <summary>
    /// With the shape void(RecompContext), this entry can be passed as a method group wherever an
    /// Action&lt;RecompContext&gt; is expected. Calling that delegate lands in the same Patches
    /// handler as calling FUN_0206A4A0 directly.
    /// </summary>
    public static void FUN_0206A4A0(RecompContext ctx)
    {
        Patches.FUN_0206A4A0.Invoke(ctx);
    }

    public static void FUN_0206A4AC(RecompContext ctx)
    {
        // Every entry shares one signature, so a mistyped member name here still compiles whenever
        // that member exists on Patches, such as a neighbour's suffix like FUN_0206A4A0 or
        // FUN_0206A4B8. ctx would then silently reach the wrong handler, so check the suffix on
        // both sides of the line when editing.
        Patches.FUN_0206A4AC.Invoke(ctx);
    }

    public static void FUN_0206A4B8(RecompContext ctx)
    {
        // ctx is forwarded exactly as received, with no check of its own. Any precondition on its
        // contents is whatever the FUN_0206A4B8 handler demands, and a bad ctx is noticed there or
        // not at all.
        Patches.FUN_0206A4B8.Invoke(ctx);
    }

    public static void FUN_0206A4C4(RecompContext ctx)
    {
        // The identifier after Patches must name an existing member, so deleting or renaming the
        // Patches side without updating this line fails the build rather than failing at run time.
        Patches.FUN_0206A4C4.Invoke(ctx);
    }

    public static void FUN_0206A4D0(RecompContext ctx)
    {
        Patches.FUN_0206A4D0.Invoke(ctx);
    }

    public static void FUN_0206A4DC(RecompContext ctx)
    {
        // If the handler throws partway through, ctx keeps any changes the handler made before the
        // throw. This entry takes no snapshot of ctx and restores nothing.
        Patches.FUN_0206A4DC.Invoke(ctx);
    }

    public static void FUN_0206A4E8(RecompContext ctx)
    {
        Patches.FUN_0206A4E8.Invoke(ctx);
    }

    public static void FUN_0206A4F0(RecompContext ctx)
    {
        // FUN_0206A4E8 and FUN_0206A4F0 sit next to each other in the list, yet neither calls the
        // other. Running them in sequence happens only if a caller or a handler does so.
        Patches.FUN_0206A4F0.Invoke(ctx);
    }

    public static void FUN_0206A5B8(RecompContext ctx)
    {
        // Member order in this class has no effect on which handler runs. The ascending order only
        // keeps the list searchable and tells where a new entry belongs.
        Patches.FUN_0206A5B8.Invoke(ctx);
    }

    public static void FUN_0206A5D8(RecompContext ctx)
    {
        Patches.FUN_0206A5D8.Invoke(ctx);
    }

    public static void FUN_0206A5FC(RecompContext ctx)
    {
        Patches.FUN_0206A5FC.Invoke(ctx);
    }

    public static void FUN_0206A61C(RecompContext ctx)
    {
        Patches.FUN_0206A61C.Invoke(ctx);
    }

    public static void FUN_0206A620(RecompContext ctx)
    {
        // FUN_0206A61C and FUN_0206A620 differ only in their last characters. When one is made by
        // copying the other, change the name after Patches as well as the declaration, or both
        // will feed the same handler.
        Patches.FUN_0206A620.Invoke(ctx);
    }

    public static void FUN_0206A638(RecompContext ctx)
    {
        Patches.FUN_0206A638.Invoke(ctx);
    }

    public static void FUN_0206B38C(RecompContext ctx)
    {
        Patches.FUN_0206B38C.Invoke(ctx);
    }

    public static void FUN_0206B3C4(RecompContext ctx)
    {
        Patches.FUN_0206B3C4.Invoke(ctx);
    }

    public static void FUN_0206B3DC(RecompContext ctx)
    {
        // Nothing here is static state. A call to FUN_0206B3DC leaves no trace in Funcs, so
        // repeated calls differ only through ctx and what the handler does.
        Patches.FUN_0206B3DC.Invoke(ctx);
    }

    public static void FUN_0206B4B4(RecompContext ctx)
    {
        Patches.FUN_0206B4B4.Invoke(ctx);
    }

    public static void FUN_0206B614(RecompContext ctx)
    {
        Patches.FUN_0206B614.Invoke(ctx);
    }

    public static void FUN_0206B68C(RecompContext ctx)
    {
        Patches.FUN_0206B68C.Invoke(ctx);
    }

    public static void FUN_0206B740(RecompContext ctx)
    {
        Patches.FUN_0206B740.Invoke(ctx);
    }

    public static void FUN_0206B744(RecompContext ctx)
    {
        // The entry does not record that it ran. Code that wants a count or trace of calls to
        // FUN_0206B744 has to collect it at the caller or inside the handler, since nothing is
        // kept here.
        Patches.FUN_0206B744.Invoke(ctx);
    }

    public static void FUN_0206B75C(RecompContext ctx)
    {
        Patches.FUN_0206B75C.Invoke(ctx);
    }

    public static void FUN_0206B778(RecompContext ctx)
    {
        Patches.FUN_0206B778.Invoke(ctx);
    }

    public static void FUN_0206B8C4(RecompContext ctx)
    {
        Patches.FUN_0206B8C4.Invoke(ctx);
    }

    public static void FUN_0206B948(RecompContext ctx)
    {
        Patches.FUN_0206B948.Invoke(ctx);
    }

    public static void FUN_0206B96C(RecompContext ctx)
    {
        // ctx is the only input. The entry reads no other values and takes no further parameters,
        // so anything more the handler uses comes from ctx or from state outside this entry.
        Patches.FUN_0206B96C.Invoke(ctx);
    }

    public static void FUN_0206B9A8(RecompContext ctx)
    {
        Patches.FUN_0206B9A8.Invoke(ctx);
    }

    public static void FUN_0206BA04(RecompContext ctx)
    {
        Patches.FUN_0206BA04.Invoke(ctx);
    }

    public static void FUN_0206BA7C(RecompContext ctx)
    {
        Patches.FUN_0206BA7C.Invoke(ctx);
    }

    public static void FUN_0206BA88(RecompContext ctx)
    {
        // To add an entry, declare it with this same shape in its ascending position, as
        // FUN_0206BA88 sits between FUN_0206BA7C and FUN_0206BA94. Make sure Patches has a member
        // of the identical name, otherwise the class will not compile.
        Patches.FUN_0206BA88.Invoke(ctx);
    }

    public static void FUN_0206BA94(RecompContext ctx)
    {
        Patches.FUN_0206BA94.Invoke(ctx);
    }

    public static void FUN_0206BAC8(RecompContext ctx)
    {
        Patches.FUN_0206BAC8.Invoke(ctx);
    }

    public static void FUN_0206BB00(RecompContext ctx)
    {
        Patches.FUN_0206BB00.Invoke(ctx);
    }

    public static void FUN_0206BB10(RecompContext ctx)
    {
        Patches.FUN_0206BB10.Invoke(ctx);
    }

    public static void FUN_0206BB1C(RecompContext ctx)
    {
        // A second declaration of FUN_0206BB1C with this parameter list in Funcs would be a
        // compile error. Each name therefore appears once and maps to exactly one Patches member.
        Patches.FUN_0206BB1C.Invoke(ctx);
    }

    public static void FUN_0206BB34(RecompContext ctx)
    {
        Patches.FUN_0206BB34.Invoke(ctx);
    }

    public static void FUN_0206BBC8(RecompContext ctx)
    {
        Patches.FUN_0206BBC8.Invoke(ctx);
    }

    public static void FUN_0206BC34(RecompContext ctx)
    {
        Patches.FUN_0206BC34.Invoke(ctx);
    }

    public static void FUN_0206BC60(RecompContext ctx)
    {
        Patches.FUN_0206BC60.Invoke(ctx);
    }

    public static void FUN_0206BE24(RecompContext ctx)
    {
        Patches.FUN_0206BE24.Invoke(ctx);
    }

    public static void FUN_0206BE2C(RecompContext ctx)
    {
        Patches.FUN_0206BE2C.Invoke(ctx);
    }

    public static void FUN_0206BE54(RecompContext ctx)
    {
        Patches.FUN_0206BE54.Invoke(ctx);
    }

    public static void FUN_0206BE88(RecompContext ctx)
    {
        Patches.FUN_0206BE88.Invoke(ctx);
    }

    public static void FUN_0206BED0(RecompContext ctx)
    {
        Patches.FUN_0206BED0.Invoke(ctx);
    }

    public static void FUN_0206BEF8(RecompContext ctx)
    {
        Patches.FUN_0206BEF8.Invoke(ctx);
    }

    public static void FUN_0206BF14(RecompContext ctx)
    {
        // Entries never call one another. A nested call to any entry happens only if a handler,
        // directly or through other code, calls back into Funcs, and this entry adds no guard or
        // depth count against that.
        Patches.FUN_0206BF14.Invoke(ctx);
    }

    public static void FUN_0206BF90(RecompContext ctx)
    {
        Patches.FUN_0206BF90.Invoke(ctx);
    }

    public static void FUN_0206BF9C(RecompContext ctx)
    {
        Patches.FUN_0206BF9C.Invoke(ctx);
    }

    public static void FUN_0206BFA0(RecompContext ctx)
    {
        Patches.FUN_0206BFA0.Invoke(ctx);
    }

    public static void FUN_0206C0A4(RecompContext ctx)
    {
        Patches.FUN_0206C0A4.Invoke(ctx);
    }

    public static void FUN_0206C0D8(RecompContext ctx)
    {
        Patches.FUN_0206C0D8.Invoke(ctx);
    }

    public static void FUN_0206C0E4(RecompContext ctx)
    {
        Patches.FUN_0206C0E4.Invoke(ctx);
    }

    public static void FUN_0206C16C(RecompContext ctx)
    {
        // The identifier Patches.FUN_0206C16C is bound when the code compiles. No lookup by string
        // or table index happens in this entry, so a name that does not match cannot be caught at
        // run time here.
        Patches.FUN_0206C16C.Invoke(ctx);
    }

    public static void FUN_0206C1C4(RecompContext ctx)
    {
        Patches.FUN_0206C1C4.Invoke(ctx);
    }

    public static void FUN_0206C200(RecompContext ctx)
    {
        Patches.FUN_0206C200.Invoke(ctx);
    }

    public static void FUN_0206C224(RecompContext ctx)
    {
        Patches.FUN_0206C224.Invoke(ctx);
    }

    public static void FUN_0206C248(RecompContext ctx)
    {
        // The call is the last and only statement. Whatever ctx holds when the handler returns is
        // what the caller of FUN_0206C248 continues with.
        Patches.FUN_0206C248.Invoke(ctx);
    }

    public static void FUN_0206C278(RecompContext ctx)
    {
        Patches.FUN_0206C278.Invoke(ctx);
    }

    public static void FUN_0206C298(RecompContext ctx)
    {
        Patches.FUN_0206C298.Invoke(ctx);
    }

    public static void FUN_0206C2D0(RecompContext ctx)
    {
        Patches.FUN_0206C2D0.Invoke(ctx);
    }

    public static void FUN_0206C400(RecompContext ctx)
    {
        Patches.FUN_0206C400.Invoke(ctx);
    }

    public static void FUN_0206C414(RecompContext ctx)
    {
        Patches.FUN_0206C414.Invoke(ctx);
    }

    public static void FUN_0206C480(RecompContext ctx)
    {
        Patches.FUN_0206C480.Invoke(ctx);
    }

    public static void FUN_0206C6BC(RecompContext ctx)
    {
        Patches.FUN_0206C6BC.Invoke(ctx);
    }

    public static void FUN_0206C6D4(RecompContext ctx)
    {
        Patches.FUN_0206C6D4.Invoke(ctx);
    }

    public static void FUN_0206C734(RecompContext ctx)
    {
        Patches.FUN_0206C734.Invoke(ctx);
    }

    public static void FUN_0206C7AC(RecompContext ctx)
    {
        Patches.FUN_0206C7AC.Invoke(ctx);
    }

    public static void FUN_0206C7B0(RecompContext ctx)
    {
        Patches.FUN_0206C7B0.Invoke(ctx);
    }

    public static void FUN_0206C7B4(RecompContext ctx)
    {
        // FUN_0206C7AC, FUN_0206C7B0, FUN_0206C7B4 and the entries after them form a tight run of
        // similar names. Search for the full suffix, not a prefix: searching for FUN_0206C7B
        // matches FUN_0206C7B0 and FUN_0206C7B4 together.
        Patches.FUN_0206C7B4.Invoke(ctx);
    }

    public static void FUN_0206C7C0(RecompContext ctx)
    {
        Patches.FUN_0206C7C0.Invoke(ctx);
    }

    public static void FUN_0206C7C4(RecompContext ctx)
    {
        Patches.FUN_0206C7C4.Invoke(ctx);
    }

    public static void FUN_0206C7C8(RecompContext ctx)
    {
        Patches.FUN_0206C7C8.Invoke(ctx);
    }

    public static void FUN_0206C838(RecompContext ctx)
    {
        Patches.FUN_0206C838.Invoke(ctx);
    }

    public static void FUN_0206C84C(RecompContext ctx)
    {
        Patches.FUN_0206C84C.Invoke(ctx);
    }

    public static void FUN_0206C860(RecompContext ctx)
    {
        Patches.FUN_0206C860.Invoke(ctx);
    }

    public static void FUN_0206C86C(RecompContext ctx)
    {
        Patches.FUN_0206C86C.Invoke(ctx);
    }

    public static void FUN_0206C870(RecompContext ctx)
    {
        Patches.FUN_0206C870.Invoke(ctx);
    }

    public static void FUN_0206C8DC(RecompContext ctx)
    {
        // Because the body is a single call, a breakpoint here fires on every call to FUN_0206C8DC
        // before any handler code runs. That makes it one place to watch ctx on the way in.
        Patches.FUN_0206C8DC.Invoke(ctx);
    }

    public static void FUN_0206C908(RecompContext ctx)
    {
        Patches.FUN_0206C908.Invoke(ctx);
    }

    public static void FUN_0206C93C(RecompContext ctx)
    {
        Patches.FUN_0206C93C.Invoke(ctx);
    }

    public static void FUN_0206C950(RecompContext ctx)
    {
        Patches.FUN_0206C950.Invoke(ctx);
    }

    public static void FUN_0206C9B8(RecompContext ctx)
    {
        Patches.FUN_0206C9B8.Invoke(ctx);
    }

    public static void FUN_0206C9D4(RecompContext ctx)
    {
        Patches.FUN_0206C9D4.Invoke(ctx);
    }

    public static void FUN_0206C9F0(RecompContext ctx)
    {
        Patches.FUN_0206C9F0.Invoke(ctx);
    }

    public static void FUN_0206CA10(RecompContext ctx)
    {
        Patches.FUN_0206CA10.Invoke(ctx);
    }

    public static void FUN_0206CA2C(RecompContext ctx)
    {
        Patches.FUN_0206CA2C.Invoke(ctx);
    }

    public static void FUN_0206CA34(RecompContext ctx)
    {
        // Funcs is a static class, so FUN_0206CA34 and every other entry are reached only as
        // Funcs.FUN_name(ctx) or through a method group, never through an instance.
        Patches.FUN_0206CA34.Invoke(ctx);
    }

    public static void FUN_0206CA48(RecompContext ctx)
    {
        Patches.FUN_0206CA48.Invoke(ctx);
    }

    public static void FUN_0206CA5C(RecompContext ctx)
    {
        Patches.FUN_0206CA5C.Invoke(ctx);
    }

    public static void FUN_0206CAB8(RecompContext ctx)
    {
        Patches.FUN_0206CAB8.Invoke(ctx);
    }

    public static void FUN_0206CAFC(RecompContext ctx)
    {
        Patches.FUN_0206CAFC.Invoke(ctx);
    }

    public static void FUN_0206CB00(RecompContext ctx)
    {
        Patches.FUN_0206CB00.Invoke(ctx);
    }

    public static void FUN_0206CDBC(RecompContext ctx)
    {
        Patches.FUN_0206CDBC.Invoke(ctx);
    }

    public static void FUN_0206CDE0(RecompContext ctx)
    {
        Patches.FUN_0206CDE0.Invoke(ctx);
    }

    public static void FUN_0206CE1C(RecompContext ctx)
    {
        Patches.FUN_0206CE1C.Invoke(ctx);
    }

    public static void FUN_0206CE80(RecompContext ctx)
    {
        Patches.FUN_0206CE80.Invoke(ctx);
    }

    public static void FUN_0206CED0(RecompContext ctx)
    {
        Patches.FUN_0206CED0.Invoke(ctx);
    }

    public static void FUN_0206D0BC(RecompContext ctx)
    {
        Patches.FUN_0206D0BC.Invoke(ctx);
    }

    public static void FUN_0206D0D8(RecompContext ctx)
    {
        // As an ordering example, a new entry named FUN_0206D100 would go between FUN_0206D0F4 and
        // FUN_0206D208. That keeps the suffixes ascending down the list.
        Patches.FUN_0206D0D8.Invoke(ctx);
    }

    public static void FUN_0206D0F4(RecompContext ctx)
    {
        Patches.FUN_0206D0F4.Invoke(ctx);
    }

    public static void FUN_0206D208(RecompContext ctx)
    {
        Patches.FUN_0206D208.Invoke(ctx);
    }

    public static void FUN_0206D21C(RecompContext ctx)
    {
        Patches.FUN_0206D21C.Invoke(ctx);
    }

    public static void FUN_0206D2C0(RecompContext ctx)
    {
        Patches.FUN_0206D2C0.Invoke(ctx);
    }

    public static void FUN_0206D2EC(RecompContext ctx)
    {
        Patches.FUN_0206D2EC.Invoke(ctx);
    }

    public static void FUN_0206D388(RecompContext ctx)
    {
        Patches.FUN_0206D388.Invoke(ctx);
    }

    public static void FUN_0206DA3C(RecompContext ctx)
    {
        Patches.FUN_0206DA3C.Invoke(ctx);
    }

    public static void FUN_0206DB08(RecompContext ctx)
    {
        Patches.FUN_0206DB08.Invoke(ctx);
    }

    public static void FUN_0206DBDC(RecompContext ctx)
    {
        Patches.FUN_0206DBDC.Invoke(ctx);
    }

    public static void FUN_0206DC04(RecompContext ctx)
    {
        Patches.FUN_0206DC04.Invoke(ctx);
    }

    public static void FUN_0206DC98(RecompContext ctx)
    {
        Patches.FUN_0206DC98.Invoke(ctx);
    }

    public static void FUN_0206DD34(RecompContext ctx)
    {
        Patches.FUN_0206DD34.Invoke(ctx);
    }

    public static void FUN_0206DD78(RecompContext ctx)
    {
        // The entry passes ctx on without reading it, so it places no demand on what ctx holds.
        // Any requirement on ctx, such as which fields must be set, comes only from the handler.
        Patches.FUN_0206DD78.Invoke(ctx);
    }

    public static void FUN_0206DD94(RecompContext ctx)
    {
        Patches.FUN_0206DD94.Invoke(ctx);
    }

    public static void FUN_0206DE08(RecompContext ctx)
    {
        Patches.FUN_0206DE08.Invoke(ctx);
    }

    public static void FUN_0206DE48(RecompContext ctx)
    {
        Patches.FUN_0206DE48.Invoke(ctx);
    }

    public static void FUN_0206DE8C(RecompContext ctx)
    {
        Patches.FUN_0206DE8C.Invoke(ctx);
    }

    public static void FUN_0206DEA8(RecompContext ctx)
    {
        Patches.FUN_0206DEA8.Invoke(ctx);
    }

    public static void FUN_0206DEB8(RecompContext ctx)
    {
        Patches.FUN_0206DEB8.Invoke(ctx);
    }

    public static void FUN_0206DEF8(RecompContext ctx)
    {
        Patches.FUN_0206DEF8.Invoke(ctx);
    }

    public static void FUN_0206DF3C(RecompContext ctx)
    {
        Patches.FUN_0206DF3C.Invoke(ctx);
    }

    public static void FUN_0206DF68(RecompContext ctx)
    {
        Patches.FUN_0206DF68.Invoke(ctx);
    }

    public static void FUN_0206DF84(RecompContext ctx)
    {
        Patches.FUN_0206DF84.Invoke(ctx);
    }

    public static void FUN_0206DF94(RecompContext ctx)
    {
        Patches.FUN_0206DF94.Invoke(ctx);
    }

    public static void FUN_0206DFD4(RecompContext ctx)
    {
        Patches.FUN_0206DFD4.Invoke(ctx);
    }

    public static void FUN_0206E018(RecompContext ctx)
    {
        Patches.FUN_0206E018.Invoke(ctx);
    }

    public static void FUN_0206E034(RecompContext ctx)
    {
        Patches.FUN_0206E034.Invoke(ctx);
    }

    public static void FUN_0206E04C(RecompContext ctx)
    {
        Patches.FUN_0206E04C.Invoke(ctx);
    }

    public static void FUN_0206E08C(RecompContext ctx)
    {
        Patches.FUN_0206E08C.Invoke(ctx);
    }

    public static void FUN_0206E0CC(RecompContext ctx)
    {
        Patches.FUN_0206E0CC.Invoke(ctx);
    }

    public static void FUN_0206E108(RecompContext ctx)
    {
        Patches.FUN_0206E108.Invoke(ctx);
    }

    public static void FUN_0206E11C(RecompContext ctx)
    {
        Patches.FUN_0206E11C.Invoke(ctx);
    }

    public static void FUN_0206E130(RecompContext ctx)
    {
        Patches.FUN_0206E130.Invoke(ctx);
    }

    public static void FUN_0206E140(RecompContext ctx)
    {
        Patches.FUN_0206E140.Invoke(ctx);
    }

    public static void FUN_0206E144(RecompContext ctx)
    {
        // Another run of close names starts at FUN_0206E140. A search for FUN_0206E14 matches
        // FUN_0206E140, FUN_0206E144, FUN_0206E148 and FUN_0206E14C, four entries bound to four
        // separate handlers.
        Patches.FUN_0206E144.Invoke(ctx);
    }

    public static void FUN_0206E148(RecompContext ctx)
    {
        Patches.FUN_0206E148.Invoke(ctx);
    }

    public static void FUN_0206E14C(RecompContext ctx)
    {
        Patches.FUN_0206E14C.Invoke(ctx);
    }

    public static void FUN_0206E150(RecompContext ctx)
    {
        Patches.FUN_0206E150.Invoke(ctx);
    }

    public static void FUN_0206E160(RecompContext ctx)
    {
        Patches.FUN_0206E160.Invoke(ctx);
    }

    public static void FUN_0206E1E0(RecompContext ctx)
    {
        Patches.FUN_0206E1E0.Invoke(ctx);
    }

    public static void FUN_0206E214(RecompContext ctx)
    {
        Patches.FUN_0206E214.Invoke(ctx);
    }

    public static void FUN_0206E238(RecompContext ctx)
    {
        Patches.FUN_0206E238.Invoke(ctx);
    }

    public static void FUN_0206E260(RecompContext ctx)
    {
        Patches.FUN_0206E260.Invoke(ctx);
    }

    public static void FUN_0206E464(RecompContext ctx)
    {
        Patches.FUN_0206E464.Invoke(ctx);
    }

    public static void FUN_0206E4D0(RecompContext ctx)
    {
        // The entry imposes no ordering against other entries. Whether FUN_0206E4D0 runs before or
        // after FUN_0206E464 is decided by callers, and any dependency between them can only live
        // in their handlers.
        Patches.FUN_0206E4D0.Invoke(ctx);
    }

    public static void FUN_0206E4FC(RecompContext ctx)
    {
        Patches.FUN_0206E4FC.Invoke(ctx);
    }

    public static void FUN_0206E530(RecompContext ctx)
    {
        Patches.FUN_0206E530.Invoke(ctx);
    }

    public static void FUN_0206E55C(RecompContext ctx)
    {
        Patches.FUN_0206E55C.Invoke(ctx);
    }

    public static void FUN_0206E570(RecompContext ctx)
    {
        Patches.FUN_0206E570.Invoke(ctx);
    }

    public static void FUN_0206E5A8(RecompContext ctx)
    {
        Patches.FUN_0206E5A8.Invoke(ctx);
    }

    public static void FUN_0206E5E4(RecompContext ctx)
    {
        Patches.FUN_0206E5E4.Invoke(ctx);
    }

    public static void FUN_0206E608(RecompContext ctx)
    {
        Patches.FUN_0206E608.Invoke(ctx);
    }

    public static void FUN_0206E7E8(RecompContext ctx)
    {
        Patches.FUN_0206E7E8.Invoke(ctx);
    }

    public static void FUN_0206E820(RecompContext ctx)
    {
        Patches.FUN_0206E820.Invoke(ctx);
    }

    public static void FUN_0206E914(RecompContext ctx)
    {
        Patches.FUN_0206E914.Invoke(ctx);
    }

    public static void FUN_0206E9FC(RecompContext ctx)
    {
        Patches.FUN_0206E9FC.Invoke(ctx);
    }

    public static void FUN_0206EA08(RecompContext ctx)
    {
        Patches.FUN_0206EA08.Invoke(ctx);
    }

    public static void FUN_0206EA14(RecompContext ctx)
    {
        Patches.FUN_0206EA14.Invoke(ctx);
    }

    public static void FUN_0206EA38(RecompContext ctx)
    {
        Patches.FUN_0206EA38.Invoke(ctx);
    }

    public static void FUN_0206EB5C(RecompContext ctx)
    {
        Patches.FUN_0206EB5C.Invoke(ctx);
    }

    public static void FUN_0206EB70(RecompContext ctx)
    {
        Patches.FUN_0206EB70.Invoke(ctx);
    }

    public static void FUN_0206EB84(RecompContext ctx)
    {
        Patches.FUN_0206EB84.Invoke(ctx);
    }

    public static void FUN_0206EBB4(RecompContext ctx)
    {
        Patches.FUN_0206EBB4.Invoke(ctx);
    }

    public static void FUN_0206EBBC(RecompContext ctx)
    {
        Patches.FUN_0206EBBC.Invoke(ctx);
    }

    public static void FUN_0206EBD8(RecompContext ctx)
    {
        Patches.FUN_0206EBD8.Invoke(ctx);
    }

    public static void FUN_0206EBEC(RecompContext ctx)
    {
        Patches.FUN_0206EBEC.Invoke(ctx);
    }

    public static void FUN_0206EC08(RecompContext ctx)
    {
        Patches.FUN_0206EC08.Invoke(ctx);
    }

    public static void FUN_0206EC3C(RecompContext ctx)
    {
        Patches.FUN_0206EC3C.Invoke(ctx);
    }

    public static void FUN_0206EC60(RecompContext ctx)
    {
        Patches.FUN_0206EC60.Invoke(ctx);
    }

    public static void FUN_0206EC88(RecompContext ctx)
    {
        Patches.FUN_0206EC88.Invoke(ctx);
    }

    public static void FUN_0206EC8C(RecompContext ctx)
    {
        // FUN_0206EC88 through FUN_0206EC9C are six consecutive entries with evenly spaced names.
        // When editing this run, compare the suffix on the declaration with the one after Patches
        // for each, because an off-by-one copy still compiles.
        Patches.FUN_0206EC8C.Invoke(ctx);
    }

    public static void FUN_0206EC90(RecompContext ctx)
    {
        Patches.FUN_0206EC90.Invoke(ctx);
    }

    public static void FUN_0206EC94(RecompContext ctx)
    {
        Patches.FUN_0206EC94.Invoke(ctx);
    }

    public static void FUN_0206EC98(RecompContext ctx)
    {
        Patches.FUN_0206EC98.Invoke(ctx);
    }

    public static void FUN_0206EC9C(RecompContext ctx)
    {
        Patches.FUN_0206EC9C.Invoke(ctx);
    }

    public static void FUN_0206ECD8(RecompContext ctx)
    {
        Patches.FUN_0206ECD8.Invoke(ctx);
    }

    public static void FUN_0206ED18(RecompContext ctx)
    {
        Patches.FUN_0206ED18.Invoke(ctx);
    }

    public static void FUN_0206EDC4(RecompContext ctx)
    {
        Patches.FUN_0206EDC4.Invoke(ctx);
    }

    public static void FUN_0206EF00(RecompContext ctx)
    {
        Patches.FUN_0206EF00.Invoke(ctx);
    }

    public static void FUN_0206EF14(RecompContext ctx)
    {
        Patches.FUN_0206EF14.Invoke(ctx);
    }

    public static void FUN_0206EF28(RecompContext ctx)
    {
        Patches.FUN_0206EF28.Invoke(ctx);
    }

    public static void FUN_0206EF5C(RecompContext ctx)
    {
        Patches.FUN_0206EF5C.Invoke(ctx);
    }

    public static void FUN_0206EF70(RecompContext ctx)
    {
        Patches.FUN_0206EF70.Invoke(ctx);
    }

    public static void FUN_0206EF7C(RecompContext ctx)
    {
        Patches.FUN_0206EF7C.Invoke(ctx);
    }

    public static void FUN_0206EF90(RecompContext ctx)
    {
        Patches.FUN_0206EF90.Invoke(ctx);
    }

    public static void FUN_0206EFE0(RecompContext ctx)
    {
        Patches.FUN_0206EFE0.Invoke(ctx);
    }

    public static void FUN_0206EFEC(RecompContext ctx)
    {
        Patches.FUN_0206EFEC.Invoke(ctx);
    }

    public static void FUN_0206F000(RecompContext ctx)
    {
        Patches.FUN_0206F000.Invoke(ctx);
    }

    public static void FUN_0206F030(RecompContext ctx)
    {
        Patches.FUN_0206F030.Invoke(ctx);
    }

    public static void FUN_0206F03C(RecompContext ctx)
    {
        Patches.FUN_0206F03C.Invoke(ctx);
    }

    public static void FUN_0206F050(RecompContext ctx)
    {
        Patches.FUN_0206F050.Invoke(ctx);
    }

    public static void FUN_0206F0A0(RecompContext ctx)
    {
        Patches.FUN_0206F0A0.Invoke(ctx);
    }

    public static void FUN_0206F0BC(RecompContext ctx)
    {
        // The entry is synchronous: it returns only after Invoke returns. The caller of
        // FUN_0206F0BC resumes at the point where the handler's call has finished.
        Patches.FUN_0206F0BC.Invoke(ctx);
    }

    public static void FUN_0206F0E4(RecompContext ctx)
    {
        Patches.FUN_0206F0E4.Invoke(ctx);
    }

    public static void FUN_0206F100(RecompContext ctx)
    {
        Patches.FUN_0206F100.Invoke(ctx);
    }

    public static void FUN_0206F11C(RecompContext ctx)
    {
        Patches.FUN_0206F11C.Invoke(ctx);
    }

    public static void FUN_0206F138(RecompContext ctx)
    {
        Patches.FUN_0206F138.Invoke(ctx);
    }

    public static void FUN_0206F154(RecompContext ctx)
    {
        Patches.FUN_0206F154.Invoke(ctx);
    }

    public static void FUN_0206F170(RecompContext ctx)
    {
        Patches.FUN_0206F170.Invoke(ctx);
    }

    public static void FUN_0206F19C(RecompContext ctx)
    {
        Patches.FUN_0206F19C.Invoke(ctx);
    }

    public static void FUN_0206F238(RecompContext ctx)
    {
        Patches.FUN_0206F238.Invoke(ctx);
    }

    public static void FUN_0206F424(RecompContext ctx)
    {
        Patches.FUN_0206F424.Invoke(ctx);
    }

    public static void FUN_0206F434(RecompContext ctx)
    {
        Patches.FUN_0206F434.Invoke(ctx);
    }

    public static void FUN_0206F480(RecompContext ctx)
    {
        Patches.FUN_0206F480.Invoke(ctx);
    }

    public static void FUN_0206F49C(RecompContext ctx)
    {
        Patches.FUN_0206F49C.Invoke(ctx);
    }

    public static void FUN_0206F4FC(RecompContext ctx)
    {
        Patches.FUN_0206F4FC.Invoke(ctx);
    }

    public static void FUN_0206F570(RecompContext ctx)
    {
        Patches.FUN_0206F570.Invoke(ctx);
    }

    public static void FUN_0206F58C(RecompContext ctx)
    {
        Patches.FUN_0206F58C.Invoke(ctx);
    }

    public static void FUN_0206F590(RecompContext ctx)
    {
        Patches.FUN_0206F590.Invoke(ctx);
    }

    public static void FUN_0206F5BC(RecompContext ctx)
    {
        Patches.FUN_0206F5BC.Invoke(ctx);
    }

    public static void FUN_0206F5F0(RecompContext ctx)
    {
        Patches.FUN_0206F5F0.Invoke(ctx);
    }

    public static void FUN_0206F8D4(RecompContext ctx)
    {
        Patches.FUN_0206F8D4.Invoke(ctx);
    }

    public static void FUN_0206F8E8(RecompContext ctx)
    {
        Patches.FUN_0206F8E8.Invoke(ctx);
    }

    public static void FUN_0206FC38(RecompContext ctx)
    {
        Patches.FUN_0206FC38.Invoke(ctx);
    }

    public static void FUN_0206FEC0(RecompContext ctx)
    {
        Patches.FUN_0206FEC0.Invoke(ctx);
    }

    public static void FUN_02070148(RecompContext ctx)
    {
        // FUN_02070148 is the first entry whose suffix begins with 02070. The change of leading
        // characters matters only for ordering, not for how ctx is forwarded.
        Patches.FUN_02070148.Invoke(ctx);
    }

    public static void FUN_020701A4(RecompContext ctx)
    {
        Patches.FUN_020701A4.Invoke(ctx);
    }

    public static void FUN_020702F8(RecompContext ctx)
    {
        Patches.FUN_020702F8.Invoke(ctx);
    }

    public static void FUN_02070388(RecompContext ctx)
    {
        Patches.FUN_02070388.Invoke(ctx);
    }

    public static void FUN_020703B0(RecompContext ctx)
    {
        Patches.FUN_020703B0.Invoke(ctx);
    }

    public static void FUN_02070428(RecompContext ctx)
    {
        Patches.FUN_02070428.Invoke(ctx);
    }

    public static void FUN_02071294(RecompContext ctx)
    {
        Patches.FUN_02071294.Invoke(ctx);
    }

    public static void FUN_020712A4(RecompContext ctx)
    {
        Patches.FUN_020712A4.Invoke(ctx);
    }

    public static void FUN_02071390(RecompContext ctx)
    {
        Patches.FUN_02071390.Invoke(ctx);
    }

    public static void FUN_020713E8(RecompContext ctx)
    {
        // A caller that passes the same ctx to several entries, such as FUN_020713E8 followed by
        // FUN_0207140C, gets no reset or replacement of ctx in between. Nothing here touches ctx
        // between handlers.
        Patches.FUN_020713E8.Invoke(ctx);
    }

    public static void FUN_0207140C(RecompContext ctx)
    {
        Patches.FUN_0207140C.Invoke(ctx);
    }

    public static void FUN_02071440(RecompContext ctx)
    {
        Patches.FUN_02071440.Invoke(ctx);
    }

    public static void FUN_0207150C(RecompContext ctx)
    {
        Patches.FUN_0207150C.Invoke(ctx);
    }

    public static void FUN_02071560(RecompContext ctx)
    {
        Patches.FUN_02071560.Invoke(ctx);
    }

    public static void FUN_02071588(RecompContext ctx)
    {
        Patches.FUN_02071588.Invoke(ctx);
    }

    public static void FUN_020715B0(RecompContext ctx)
    {
        Patches.FUN_020715B0.Invoke(ctx);
    }

    public static void FUN_020715DC(RecompContext ctx)
    {
        Patches.FUN_020715DC.Invoke(ctx);
    }

    public static void FUN_02071728(RecompContext ctx)
    {
        Patches.FUN_02071728.Invoke(ctx);
    }

    public static void FUN_0207175C(RecompContext ctx)
    {
        Patches.FUN_0207175C.Invoke(ctx);
    }

    public static void FUN_020717CC(RecompContext ctx)
    {
        Patches.FUN_020717CC.Invoke(ctx);
    }

    public static void FUN_02071884(RecompContext ctx)
    {
        Patches.FUN_02071884.Invoke(ctx);
    }

    public static void FUN_020718E8(RecompContext ctx)
    {
        Patches.FUN_020718E8.Invoke(ctx);
    }

    public static void FUN_020718FC(RecompContext ctx)
    {
        Patches.FUN_020718FC.Invoke(ctx);
    }

    public static void FUN_02071980(RecompContext ctx)
    {
        Patches.FUN_02071980.Invoke(ctx);
    }

    public static void FUN_020719D8(RecompContext ctx)
    {
        Patches.FUN_020719D8.Invoke(ctx);
    }

    public static void FUN_02071A00(RecompContext ctx)
    {
        Patches.FUN_02071A00.Invoke(ctx);
    }

    public static void FUN_02071A30(RecompContext ctx)
    {
        Patches.FUN_02071A30.Invoke(ctx);
    }

    public static void FUN_02071A78(RecompContext ctx)
    {
        Patches.FUN_02071A78.Invoke(ctx);
    }

    public static void FUN_02071AF0(RecompContext ctx)
    {
        Patches.FUN_02071AF0.Invoke(ctx);
    }

    public static void FUN_02071B6C(RecompContext ctx)
    {
        Patches.FUN_02071B6C.Invoke(ctx);
    }

    public static void FUN_02071BF0(RecompContext ctx)
    {
        Patches.FUN_02071BF0.Invoke(ctx);
    }

    public static void FUN_02071D5C(RecompContext ctx)
    {
        // This entry tests neither ctx nor the Patches member before the call. What happens when
        // either is absent depends entirely on Invoke and on the handler.
        Patches.FUN_02071D5C.Invoke(ctx);
    }

    public static void FUN_02071F70(RecompContext ctx)
    {
        Patches.FUN_02071F70.Invoke(ctx);
    }

    public static void FUN_02072000(RecompContext ctx)
    {
        Patches.FUN_02072000.Invoke(ctx);
    }

    public static void FUN_0207202C(RecompContext ctx)
    {
        Patches.FUN_0207202C.Invoke(ctx);
    }

    public static void FUN_02072058(RecompContext ctx)
    {
        Patches.FUN_02072058.Invoke(ctx);
    }

    public static void FUN_020723A4(RecompContext ctx)
    {
        Patches.FUN_020723A4.Invoke(ctx);
    }

    public static void FUN_02072454(RecompContext ctx)
    {
        Patches.FUN_02072454.Invoke(ctx);
    }

    public static void FUN_020724B4(RecompContext ctx)
    {
        Patches.FUN_020724B4.Invoke(ctx);
    }

    public static void FUN_020726CC(RecompContext ctx)
    {
        Patches.FUN_020726CC.Invoke(ctx);
    }

    public static void FUN_02072B54(RecompContext ctx)
    {
        Patches.FUN_02072B54.Invoke(ctx);
    }

    public static void FUN_02072BE8(RecompContext ctx)
    {
        Patches.FUN_02072BE8.Invoke(ctx);
    }

    public static void FUN_02072D30(RecompContext ctx)
    {
        Patches.FUN_02072D30.Invoke(ctx);
    }

    public static void FUN_02073324(RecompContext ctx)
    {
        Patches.FUN_02073324.Invoke(ctx);
    }

    public static void FUN_020736E4(RecompContext ctx)
    {
        Patches.FUN_020736E4.Invoke(ctx);
    }

    public static void FUN_02073724(RecompContext ctx)
    {
        Patches.FUN_02073724.Invoke(ctx);
    }

    public static void FUN_02073744(RecompContext ctx)
    {
        Patches.FUN_02073744.Invoke(ctx);
    }

    public static void FUN_02073788(RecompContext ctx)
    {
        Patches.FUN_02073788.Invoke(ctx);
    }

    public static void FUN_02073798(RecompContext ctx)
    {
        Patches.FUN_02073798.Invoke(ctx);
    }

    public static void FUN_020737DC(RecompContext ctx)
    {
        Patches.FUN_020737DC.Invoke(ctx);
    }

    public static void FUN_02073848(RecompContext ctx)
    {
        Patches.FUN_02073848.Invoke(ctx);
    }

    public static void FUN_0207385C(RecompContext ctx)
    {
        Patches.FUN_0207385C.Invoke(ctx);
    }

    public static void FUN_0207388C(RecompContext ctx)
    {
        Patches.FUN_0207388C.Invoke(ctx);
    }

    public static void FUN_020738E8(RecompContext ctx)
    {
        Patches.FUN_020738E8.Invoke(ctx);
    }

    public static void FUN_02073908(RecompContext ctx)
    {
        Patches.FUN_02073908.Invoke(ctx);
    }

    public static void FUN_020739C0(RecompContext ctx)
    {
        Patches.FUN_020739C0.Invoke(ctx);
    }

    public static void FUN_020739D4(RecompContext ctx)
    {
        Patches.FUN_020739D4.Invoke(ctx);
    }

    public static void FUN_020739E0(RecompContext ctx)
    {
        Patches.FUN_020739E0.Invoke(ctx);
    }

    public static void FUN_020743A8(RecompContext ctx)
    {
        Patches.FUN_020743A8.Invoke(ctx);
    }

    public static void FUN_02074408(RecompContext ctx)
    {
        Patches.FUN_02074408.Invoke(ctx);
    }

    public static void FUN_020744D0(RecompContext ctx)
    {
        Patches.FUN_020744D0.Invoke(ctx);
    }

    public static void FUN_02074A08(RecompContext ctx)
    {
        // FUN_02074A08 sits between FUN_020744D0 and FUN_02074B48 by the ascending rule. Keep that
        // order when inserting, so the last member still matches the upper name in the file path.
        Patches.FUN_02074A08.Invoke(ctx);
    }

    public static void FUN_02074B48(RecompContext ctx)
    {
        Patches.FUN_02074B48.Invoke(ctx);
    }

    public static void FUN_02074BB0(RecompContext ctx)
    {
        Patches.FUN_02074BB0.Invoke(ctx);
    }

    public static void FUN_02074EA0(RecompContext ctx)
    {
        Patches.FUN_02074EA0.Invoke(ctx);
    }

    public static void FUN_02075000(RecompContext ctx)
    {
        Patches.FUN_02075000.Invoke(ctx);
    }

    public static void FUN_02075018(RecompContext ctx)
    {
        Patches.FUN_02075018.Invoke(ctx);
    }

    public static void FUN_020750A0(RecompContext ctx)
    {
        Patches.FUN_020750A0.Invoke(ctx);
    }

    public static void FUN_020751A4(RecompContext ctx)
    {
        // FUN_020751A4 closes the ascending run and matches the upper bound in the file path. An
        // entry with a later suffix falls outside that span.
        Patches.FUN_020751A4.Invoke(ctx);
    }
}
