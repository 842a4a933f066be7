/*
 * Routes each game routine call through a replaceable hook. Every public static method here takes
 * one RecompContext, passes it straight to Invoke on the Patches member whose name matches its
 * own, and returns void. No stub reads, checks or stores ctx, and the class declares no fields, so
 * it holds no state of its own. The context and the Patches members are the only things shared
 * between calls. The stubs impose no call order on one another, so any ordering a routine needs
 * has to come from its hook. Control goes from game code into a stub, on to the hook, and back the
 * same way, and the stub adds no work at either end.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// Each method in this file is a fixed entry point for one game routine. The real work is
        /// done by the hook of the same name in Patches, so the routine can be swapped or patched
        /// at run time without touching any caller. Callers bind to this method, not to the hook,
        /// and so never need to change when a hook is replaced.
        /// </summary>
        public static void FUN_020CAAA4(RecompContext ctx)
        {
            // The hook is read from Patches on every call and never cached here, so a replacement
            // takes effect on the next call. The stub does nothing before or after the hook, and
            // it returns void. Any result the routine produces must therefore be left in ctx by
            // the hook itself, and whatever state the hook leaves in ctx is exactly what the
            // caller sees.
            Patches.FUN_020CAAA4.Invoke(ctx);
        }

        /// <summary>
        /// A null ctx is not rejected here. It is handed on to the hook as it is, so any checking
        /// of the context has to happen inside the hook.
        /// </summary>
        public static void FUN_020CACE4(RecompContext ctx)
        {
            // No try or catch surrounds this call. An exception thrown by the hook passes through
            // the stub untouched and reaches the caller, with ctx in whatever state the hook had
            // left it when it threw.
            Patches.FUN_020CACE4.Invoke(ctx);
        }

        public static void FUN_020CAD9C(RecompContext ctx)
        {
            // If the Patches member of this name holds a null reference when this line runs,
            // calling Invoke on it throws NullReferenceException before any routine code runs. A
            // hook must therefore be in place before the first call through this stub.
            Patches.FUN_020CAD9C.Invoke(ctx);
        }

        public static void FUN_020CAE3C(RecompContext ctx)
        {
            Patches.FUN_020CAE3C.Invoke(ctx);
        }

        public static void FUN_020CAFCC(RecompContext ctx)
        {
            // A hook that calls the stub of its own name re-enters this method, which invokes that
            // same hook again. A hook that does this must end the recursion itself, or every call
            // nests deeper without end.
            Patches.FUN_020CAFCC.Invoke(ctx);
        }

        public static void FUN_020CB148(RecompContext ctx)
        {
            Patches.FUN_020CB148.Invoke(ctx);
        }

        public static void FUN_020CB14C(RecompContext ctx)
        {
            // This method and the one above differ only by name and forward to separate hooks.
            // Patching one leaves the other's behaviour unchanged, even when the two names look
            // almost alike.
            Patches.FUN_020CB14C.Invoke(ctx);
        }

        public static void FUN_020CB218(RecompContext ctx)
        {
            Patches.FUN_020CB218.Invoke(ctx);
        }

        public static void FUN_020CB324(RecompContext ctx)
        {
            Patches.FUN_020CB324.Invoke(ctx);
        }

        public static void FUN_020CB3E8(RecompContext ctx)
        {
            // The stub keeps no reference to ctx once it returns. Anything that holds on to the
            // context beyond this call is done by the hook, not here.
            Patches.FUN_020CB3E8.Invoke(ctx);
        }

        public static void FUN_020CB4F4(RecompContext ctx)
        {
            Patches.FUN_020CB4F4.Invoke(ctx);
        }

        public static void FUN_020CB5B8(RecompContext ctx)
        {
            Patches.FUN_020CB5B8.Invoke(ctx);
        }

        /// <summary>
        /// This name and the next few share every character but the last one or two. Each body must
        /// name the Patches member that matches its own method exactly, because pointing at a
        /// neighbour still compiles whenever that member exists and then quietly runs the wrong
        /// routine.
        /// </summary>
        public static void FUN_020CB5C4(RecompContext ctx)
        {
            Patches.FUN_020CB5C4.Invoke(ctx);
        }

        public static void FUN_020CB5CC(RecompContext ctx)
        {
            Patches.FUN_020CB5CC.Invoke(ctx);
        }

        public static void FUN_020CB5E4(RecompContext ctx)
        {
            Patches.FUN_020CB5E4.Invoke(ctx);
        }

        public static void FUN_020CB604(RecompContext ctx)
        {
            Patches.FUN_020CB604.Invoke(ctx);
        }

        /// <summary>
        /// This and the four stubs after it have names that differ only in their final character.
        /// When editing this run, check that each body's Patches member matches its own method name
        /// character for character.
        /// </summary>
        public static void FUN_020CB650(RecompContext ctx)
        {
            Patches.FUN_020CB650.Invoke(ctx);
        }

        public static void FUN_020CB654(RecompContext ctx)
        {
            // The method takes no lock and touches no field. Calls made at the same time on
            // different threads share only the ctx they pass in and whatever the hook itself
            // shares.
            Patches.FUN_020CB654.Invoke(ctx);
        }

        public static void FUN_020CB658(RecompContext ctx)
        {
            Patches.FUN_020CB658.Invoke(ctx);
        }

        public static void FUN_020CB65C(RecompContext ctx)
        {
            Patches.FUN_020CB65C.Invoke(ctx);
        }

        public static void FUN_020CB660(RecompContext ctx)
        {
            // The method is static, takes one RecompContext and returns void. It can therefore be
            // used as a method group wherever a delegate of that shape is expected, and calling it
            // that way still reaches the current hook.
            Patches.FUN_020CB660.Invoke(ctx);
        }

        public static void FUN_020CB6A0(RecompContext ctx)
        {
            Patches.FUN_020CB6A0.Invoke(ctx);
        }

        public static void FUN_020CB6B8(RecompContext ctx)
        {
            // The hook receives the same single argument as the stub and nothing more. Any further
            // input the routine needs has to be placed in ctx by the caller before this call.
            Patches.FUN_020CB6B8.Invoke(ctx);
        }

        public static void FUN_020CB774(RecompContext ctx)
        {
            Patches.FUN_020CB774.Invoke(ctx);
        }

        public static void FUN_020CB7C0(RecompContext ctx)
        {
            // The stub does no work of its own, so the time and side effects of a call are exactly
            // those of the hook. Timing or logging a call at this level measures the hook.
            Patches.FUN_020CB7C0.Invoke(ctx);
        }

        public static void FUN_020CB810(RecompContext ctx)
        {
            Patches.FUN_020CB810.Invoke(ctx);
        }

        public static void FUN_020CB918(RecompContext ctx)
        {
            Patches.FUN_020CB918.Invoke(ctx);
        }

        public static void FUN_020CBA28(RecompContext ctx)
        {
            // The method is public, so code outside this class can call it directly. Such callers
            // still go through the Patches hook, so a replacement hook applies to them as well.
            Patches.FUN_020CBA28.Invoke(ctx);
        }

        public static void FUN_020CBA58(RecompContext ctx)
        {
            Patches.FUN_020CBA58.Invoke(ctx);
        }

        public static void FUN_020CBA8C(RecompContext ctx)
        {
            // Renaming this method does not rename the hook. The two are linked only by the name
            // written in the body, so a rename has to update both the callers and that reference
            // by hand.
            Patches.FUN_020CBA8C.Invoke(ctx);
        }

        public static void FUN_020CBACC(RecompContext ctx)
        {
            Patches.FUN_020CBACC.Invoke(ctx);
        }

        public static void FUN_020CBAF0(RecompContext ctx)
        {
            Patches.FUN_020CBAF0.Invoke(ctx);
        }

        public static void FUN_020CBB1C(RecompContext ctx)
        {
            // Adding a new stub in this pattern needs a Patches member of the same name. If that
            // member does not exist, the body fails to compile rather than falling back to some
            // other routine.
            Patches.FUN_020CBB1C.Invoke(ctx);
        }

        /// <summary>
        /// The same one-to-one rule applies from here on. Every stub has exactly one hook of the
        /// same name, and the order of methods in the file has no effect on which hook runs.
        /// </summary>
        public static void FUN_020090AC(RecompContext ctx)
        {
            // From here to FUN_02009C2C the names begin with a different group of characters than
            // the stubs around them. A name search finds any of them, but their place in the file
            // says nothing about where their name sorts.
            Patches.FUN_020090AC.Invoke(ctx);
        }

        public static void FUN_020090C0(RecompContext ctx)
        {
            Patches.FUN_020090C0.Invoke(ctx);
        }

        public static void FUN_020090D8(RecompContext ctx)
        {
            Patches.FUN_020090D8.Invoke(ctx);
        }

        public static void FUN_020090E8(RecompContext ctx)
        {
            Patches.FUN_020090E8.Invoke(ctx);
        }

        public static void FUN_020090F8(RecompContext ctx)
        {
            Patches.FUN_020090F8.Invoke(ctx);
        }

        public static void FUN_02009164(RecompContext ctx)
        {
            Patches.FUN_02009164.Invoke(ctx);
        }

        public static void FUN_02009178(RecompContext ctx)
        {
            Patches.FUN_02009178.Invoke(ctx);
        }

        public static void FUN_020091B8(RecompContext ctx)
        {
            Patches.FUN_020091B8.Invoke(ctx);
        }

        public static void FUN_02009204(RecompContext ctx)
        {
            Patches.FUN_02009204.Invoke(ctx);
        }

        public static void FUN_02009228(RecompContext ctx)
        {
            Patches.FUN_02009228.Invoke(ctx);
        }

        public static void FUN_02009278(RecompContext ctx)
        {
            // The body names FUN_02009278 exactly. Looking like its neighbours by position or
            // prefix does not tie it to their hooks.
            Patches.FUN_02009278.Invoke(ctx);
        }

        public static void FUN_0200929C(RecompContext ctx)
        {
            Patches.FUN_0200929C.Invoke(ctx);
        }

        public static void FUN_0200955C(RecompContext ctx)
        {
            Patches.FUN_0200955C.Invoke(ctx);
        }

        public static void FUN_020095A4(RecompContext ctx)
        {
            Patches.FUN_020095A4.Invoke(ctx);
        }

        public static void FUN_020095B0(RecompContext ctx)
        {
            // FUN_020095A4, FUN_020095B0 and FUN_020095C8 sit close together by name. A
            // copy-and-paste edit across this run has to change the Patches name in each body
            // along with the method name.
            Patches.FUN_020095B0.Invoke(ctx);
        }

        public static void FUN_020095C8(RecompContext ctx)
        {
            Patches.FUN_020095C8.Invoke(ctx);
        }

        public static void FUN_020095D4(RecompContext ctx)
        {
            Patches.FUN_020095D4.Invoke(ctx);
        }

        public static void FUN_020095E0(RecompContext ctx)
        {
            Patches.FUN_020095E0.Invoke(ctx);
        }

        public static void FUN_020095EC(RecompContext ctx)
        {
            Patches.FUN_020095EC.Invoke(ctx);
        }

        public static void FUN_0200960C(RecompContext ctx)
        {
            Patches.FUN_0200960C.Invoke(ctx);
        }

        public static void FUN_0200966C(RecompContext ctx)
        {
            Patches.FUN_0200966C.Invoke(ctx);
        }

        public static void FUN_02009684(RecompContext ctx)
        {
            // Leaving ctx untouched before the call means the hook sees it exactly as the caller
            // built it. Any value the caller forgot to set is just as missing inside the hook.
            Patches.FUN_02009684.Invoke(ctx);
        }

        public static void FUN_020096C8(RecompContext ctx)
        {
            Patches.FUN_020096C8.Invoke(ctx);
        }

        public static void FUN_0200975C(RecompContext ctx)
        {
            Patches.FUN_0200975C.Invoke(ctx);
        }

        public static void FUN_0200979C(RecompContext ctx)
        {
            Patches.FUN_0200979C.Invoke(ctx);
        }

        public static void FUN_020097F8(RecompContext ctx)
        {
            Patches.FUN_020097F8.Invoke(ctx);
        }

        public static void FUN_02009858(RecompContext ctx)
        {
            Patches.FUN_02009858.Invoke(ctx);
        }

        public static void FUN_02009890(RecompContext ctx)
        {
            Patches.FUN_02009890.Invoke(ctx);
        }

        public static void FUN_020098A4(RecompContext ctx)
        {
            Patches.FUN_020098A4.Invoke(ctx);
        }

        public static void FUN_02009968(RecompContext ctx)
        {
            Patches.FUN_02009968.Invoke(ctx);
        }

        public static void FUN_02009974(RecompContext ctx)
        {
            Patches.FUN_02009974.Invoke(ctx);
        }

        public static void FUN_02009984(RecompContext ctx)
        {
            // FUN_02009968 through FUN_020099AC form a run of seven stubs whose names differ only
            // in their last two characters. This makes them easy to mistype into one another while
            // still compiling.
            Patches.FUN_02009984.Invoke(ctx);
        }

        public static void FUN_02009990(RecompContext ctx)
        {
            Patches.FUN_02009990.Invoke(ctx);
        }

        public static void FUN_0200999C(RecompContext ctx)
        {
            Patches.FUN_0200999C.Invoke(ctx);
        }

        public static void FUN_020099A4(RecompContext ctx)
        {
            Patches.FUN_020099A4.Invoke(ctx);
        }

        public static void FUN_020099AC(RecompContext ctx)
        {
            Patches.FUN_020099AC.Invoke(ctx);
        }

        public static void FUN_020099F4(RecompContext ctx)
        {
            Patches.FUN_020099F4.Invoke(ctx);
        }

        public static void FUN_02009A08(RecompContext ctx)
        {
            Patches.FUN_02009A08.Invoke(ctx);
        }

        public static void FUN_02009A14(RecompContext ctx)
        {
            Patches.FUN_02009A14.Invoke(ctx);
        }

        public static void FUN_02009A30(RecompContext ctx)
        {
            Patches.FUN_02009A30.Invoke(ctx);
        }

        public static void FUN_02009A84(RecompContext ctx)
        {
            Patches.FUN_02009A84.Invoke(ctx);
        }

        public static void FUN_02009AD4(RecompContext ctx)
        {
            Patches.FUN_02009AD4.Invoke(ctx);
        }

        public static void FUN_02009AE8(RecompContext ctx)
        {
            // FUN_02009AD4, FUN_02009AE8 and FUN_02009AFC differ only in their last two
            // characters. Each has its own separate hook even though the names look almost the
            // same.
            Patches.FUN_02009AE8.Invoke(ctx);
        }

        public static void FUN_02009AFC(RecompContext ctx)
        {
            Patches.FUN_02009AFC.Invoke(ctx);
        }

        public static void FUN_02009B14(RecompContext ctx)
        {
            Patches.FUN_02009B14.Invoke(ctx);
        }

        public static void FUN_02009B2C(RecompContext ctx)
        {
            Patches.FUN_02009B2C.Invoke(ctx);
        }

        public static void FUN_02009B5C(RecompContext ctx)
        {
            Patches.FUN_02009B5C.Invoke(ctx);
        }

        public static void FUN_02009BA0(RecompContext ctx)
        {
            Patches.FUN_02009BA0.Invoke(ctx);
        }

        public static void FUN_02009BF4(RecompContext ctx)
        {
            Patches.FUN_02009BF4.Invoke(ctx);
        }

        public static void FUN_02009C2C(RecompContext ctx)
        {
            // This is the last stub in the differently prefixed run. The next one returns to names
            // that begin like those at the top of the class.
            Patches.FUN_02009C2C.Invoke(ctx);
        }

        /// <summary>
        /// Changing the body of any stub changes every call to that routine. Behaviour for a single
        /// routine should be changed through its Patches hook instead, which leaves this forwarding
        /// layer uniform.
        /// </summary>
        public static void FUN_020CBB28(RecompContext ctx)
        {
            // The stubs from here to the end of the class make up more than half of all the
            // methods in it, and every one of them keeps the same single-line forwarding body.
            Patches.FUN_020CBB28.Invoke(ctx);
        }

        public static void FUN_020CBB74(RecompContext ctx)
        {
            Patches.FUN_020CBB74.Invoke(ctx);
        }

        public static void FUN_020CBB88(RecompContext ctx)
        {
            Patches.FUN_020CBB88.Invoke(ctx);
        }

        public static void FUN_020CBB94(RecompContext ctx)
        {
            Patches.FUN_020CBB94.Invoke(ctx);
        }

        public static void FUN_020CBBC8(RecompContext ctx)
        {
            Patches.FUN_020CBBC8.Invoke(ctx);
        }

        public static void FUN_020CBBF4(RecompContext ctx)
        {
            Patches.FUN_020CBBF4.Invoke(ctx);
        }

        public static void FUN_020CBBF8(RecompContext ctx)
        {
            Patches.FUN_020CBBF8.Invoke(ctx);
        }

        public static void FUN_020CBC5C(RecompContext ctx)
        {
            Patches.FUN_020CBC5C.Invoke(ctx);
        }

        public static void FUN_020CBCF4(RecompContext ctx)
        {
            Patches.FUN_020CBCF4.Invoke(ctx);
        }

        public static void FUN_020CBD78(RecompContext ctx)
        {
            Patches.FUN_020CBD78.Invoke(ctx);
        }

        public static void FUN_020CBDBC(RecompContext ctx)
        {
            Patches.FUN_020CBDBC.Invoke(ctx);
        }

        public static void FUN_020CBDDC(RecompContext ctx)
        {
            // The stub checks nothing after the hook returns. A hook that leaves ctx half-updated
            // hands that state straight back to the caller, with no correction made here.
            Patches.FUN_020CBDDC.Invoke(ctx);
        }

        public static void FUN_020CBE40(RecompContext ctx)
        {
            Patches.FUN_020CBE40.Invoke(ctx);
        }

        public static void FUN_020CBE60(RecompContext ctx)
        {
            Patches.FUN_020CBE60.Invoke(ctx);
        }

        public static void FUN_020CBE80(RecompContext ctx)
        {
            Patches.FUN_020CBE80.Invoke(ctx);
        }

        public static void FUN_020CBEB8(RecompContext ctx)
        {
            Patches.FUN_020CBEB8.Invoke(ctx);
        }

        public static void FUN_020CBF0C(RecompContext ctx)
        {
            Patches.FUN_020CBF0C.Invoke(ctx);
        }

        public static void FUN_020CBF58(RecompContext ctx)
        {
            Patches.FUN_020CBF58.Invoke(ctx);
        }

        public static void FUN_020CBF90(RecompContext ctx)
        {
            Patches.FUN_020CBF90.Invoke(ctx);
        }

        public static void FUN_020CBFE4(RecompContext ctx)
        {
            Patches.FUN_020CBFE4.Invoke(ctx);
        }

        public static void FUN_020CC060(RecompContext ctx)
        {
            Patches.FUN_020CC060.Invoke(ctx);
        }

        public static void FUN_020CC074(RecompContext ctx)
        {
            Patches.FUN_020CC074.Invoke(ctx);
        }

        public static void FUN_020CC088(RecompContext ctx)
        {
            Patches.FUN_020CC088.Invoke(ctx);
        }

        public static void FUN_020CC0DC(RecompContext ctx)
        {
            Patches.FUN_020CC0DC.Invoke(ctx);
        }

        public static void FUN_020CC11C(RecompContext ctx)
        {
            Patches.FUN_020CC11C.Invoke(ctx);
        }

        public static void FUN_020CC194(RecompContext ctx)
        {
            Patches.FUN_020CC194.Invoke(ctx);
        }

        public static void FUN_020CC1A4(RecompContext ctx)
        {
            Patches.FUN_020CC1A4.Invoke(ctx);
        }

        public static void FUN_020CC25C(RecompContext ctx)
        {
            Patches.FUN_020CC25C.Invoke(ctx);
        }

        public static void FUN_020CC2B0(RecompContext ctx)
        {
            Patches.FUN_020CC2B0.Invoke(ctx);
        }

        public static void FUN_020CC2E0(RecompContext ctx)
        {
            Patches.FUN_020CC2E0.Invoke(ctx);
        }

        public static void FUN_020CC5E4(RecompContext ctx)
        {
            Patches.FUN_020CC5E4.Invoke(ctx);
        }

        public static void FUN_020CC678(RecompContext ctx)
        {
            Patches.FUN_020CC678.Invoke(ctx);
        }

        public static void FUN_020CC6C8(RecompContext ctx)
        {
            // Calling the stub with the same ctx twice runs the hook twice. The stub does not
            // remember earlier calls, so any skipping of repeated work has to be done inside the
            // hook.
            Patches.FUN_020CC6C8.Invoke(ctx);
        }

        public static void FUN_020CC6F0(RecompContext ctx)
        {
            Patches.FUN_020CC6F0.Invoke(ctx);
        }

        public static void FUN_020CC770(RecompContext ctx)
        {
            Patches.FUN_020CC770.Invoke(ctx);
        }

        public static void FUN_020CC7C8(RecompContext ctx)
        {
            Patches.FUN_020CC7C8.Invoke(ctx);
        }

        public static void FUN_020CC7F4(RecompContext ctx)
        {
            Patches.FUN_020CC7F4.Invoke(ctx);
        }

        public static void FUN_020CC800(RecompContext ctx)
        {
            Patches.FUN_020CC800.Invoke(ctx);
        }

        public static void FUN_020CC89C(RecompContext ctx)
        {
            Patches.FUN_020CC89C.Invoke(ctx);
        }

        public static void FUN_020CC918(RecompContext ctx)
        {
            Patches.FUN_020CC918.Invoke(ctx);
        }

        public static void FUN_020CC984(RecompContext ctx)
        {
            Patches.FUN_020CC984.Invoke(ctx);
        }

        public static void FUN_020CCA0C(RecompContext ctx)
        {
            Patches.FUN_020CCA0C.Invoke(ctx);
        }

        public static void FUN_020CCA58(RecompContext ctx)
        {
            Patches.FUN_020CCA58.Invoke(ctx);
        }

        public static void FUN_020CCAA0(RecompContext ctx)
        {
            Patches.FUN_020CCAA0.Invoke(ctx);
        }

        public static void FUN_020CCB20(RecompContext ctx)
        {
            Patches.FUN_020CCB20.Invoke(ctx);
        }

        public static void FUN_020CCB88(RecompContext ctx)
        {
            Patches.FUN_020CCB88.Invoke(ctx);
        }

        public static void FUN_020CCB94(RecompContext ctx)
        {
            Patches.FUN_020CCB94.Invoke(ctx);
        }

        public static void FUN_020CCBC0(RecompContext ctx)
        {
            Patches.FUN_020CCBC0.Invoke(ctx);
        }

        public static void FUN_020CCBF0(RecompContext ctx)
        {
            Patches.FUN_020CCBF0.Invoke(ctx);
        }

        public static void FUN_020CCC2C(RecompContext ctx)
        {
            Patches.FUN_020CCC2C.Invoke(ctx);
        }

        public static void FUN_020CCC54(RecompContext ctx)
        {
            Patches.FUN_020CCC54.Invoke(ctx);
        }

        public static void FUN_020CCC6C(RecompContext ctx)
        {
            Patches.FUN_020CCC6C.Invoke(ctx);
        }

        public static void FUN_020CCC78(RecompContext ctx)
        {
            // FUN_020CCC6C through FUN_020CCCA0 are five stubs whose names differ only in their
            // last two characters. Each must still forward to the Patches member with its own
            // exact name.
            Patches.FUN_020CCC78.Invoke(ctx);
        }

        public static void FUN_020CCC84(RecompContext ctx)
        {
            Patches.FUN_020CCC84.Invoke(ctx);
        }

        public static void FUN_020CCC94(RecompContext ctx)
        {
            Patches.FUN_020CCC94.Invoke(ctx);
        }

        public static void FUN_020CCCA0(RecompContext ctx)
        {
            Patches.FUN_020CCCA0.Invoke(ctx);
        }

        public static void FUN_020CCCE4(RecompContext ctx)
        {
            Patches.FUN_020CCCE4.Invoke(ctx);
        }

        public static void FUN_020CCCFC(RecompContext ctx)
        {
            Patches.FUN_020CCCFC.Invoke(ctx);
        }

        public static void FUN_020CCD14(RecompContext ctx)
        {
            Patches.FUN_020CCD14.Invoke(ctx);
        }

        public static void FUN_020CCD44(RecompContext ctx)
        {
            Patches.FUN_020CCD44.Invoke(ctx);
        }

        public static void FUN_020CCD4C(RecompContext ctx)
        {
            Patches.FUN_020CCD4C.Invoke(ctx);
        }

        public static void FUN_020CCD64(RecompContext ctx)
        {
            // FUN_020CCD44, FUN_020CCD4C, FUN_020CCD64 and FUN_020CCD6C are near-identical names
            // with separate hooks. Patching one of them has no effect on the others.
            Patches.FUN_020CCD64.Invoke(ctx);
        }

        public static void FUN_020CCD6C(RecompContext ctx)
        {
            Patches.FUN_020CCD6C.Invoke(ctx);
        }

        public static void FUN_020CCDC0(RecompContext ctx)
        {
            Patches.FUN_020CCDC0.Invoke(ctx);
        }

        public static void FUN_020CCDE0(RecompContext ctx)
        {
            Patches.FUN_020CCDE0.Invoke(ctx);
        }

        public static void FUN_020CCDF4(RecompContext ctx)
        {
            Patches.FUN_020CCDF4.Invoke(ctx);
        }

        public static void FUN_020CCE08(RecompContext ctx)
        {
            Patches.FUN_020CCE08.Invoke(ctx);
        }

        public static void FUN_020CCE44(RecompContext ctx)
        {
            Patches.FUN_020CCE44.Invoke(ctx);
        }

        public static void FUN_020CCE78(RecompContext ctx)
        {
            Patches.FUN_020CCE78.Invoke(ctx);
        }

        public static void FUN_020CD134(RecompContext ctx)
        {
            Patches.FUN_020CD134.Invoke(ctx);
        }

        public static void FUN_020CD2E0(RecompContext ctx)
        {
            Patches.FUN_020CD2E0.Invoke(ctx);
        }

        public static void FUN_020CD35C(RecompContext ctx)
        {
            Patches.FUN_020CD35C.Invoke(ctx);
        }

        public static void FUN_020CD428(RecompContext ctx)
        {
            Patches.FUN_020CD428.Invoke(ctx);
        }

        public static void FUN_020CD450(RecompContext ctx)
        {
            Patches.FUN_020CD450.Invoke(ctx);
        }

        public static void FUN_020CD47C(RecompContext ctx)
        {
            Patches.FUN_020CD47C.Invoke(ctx);
        }

        public static void FUN_020CDC7C(RecompContext ctx)
        {
            Patches.FUN_020CDC7C.Invoke(ctx);
        }

        public static void FUN_020CDCC8(RecompContext ctx)
        {
            Patches.FUN_020CDCC8.Invoke(ctx);
        }

        public static void FUN_020CDE7C(RecompContext ctx)
        {
            Patches.FUN_020CDE7C.Invoke(ctx);
        }

        public static void FUN_020CDF70(RecompContext ctx)
        {
            Patches.FUN_020CDF70.Invoke(ctx);
        }

        public static void FUN_020CDF9C(RecompContext ctx)
        {
            Patches.FUN_020CDF9C.Invoke(ctx);
        }

        public static void FUN_020CE064(RecompContext ctx)
        {
            Patches.FUN_020CE064.Invoke(ctx);
        }

        public static void FUN_020CE088(RecompContext ctx)
        {
            Patches.FUN_020CE088.Invoke(ctx);
        }

        public static void FUN_020CE0D4(RecompContext ctx)
        {
            Patches.FUN_020CE0D4.Invoke(ctx);
        }

        public static void FUN_020CE160(RecompContext ctx)
        {
            Patches.FUN_020CE160.Invoke(ctx);
        }

        public static void FUN_020CE1FC(RecompContext ctx)
        {
            // Because the body is one call and nothing else, the stub's behaviour is fully
            // described by its hook. Reading the hook is the only way to learn what this routine
            // does to ctx.
            Patches.FUN_020CE1FC.Invoke(ctx);
        }

        public static void FUN_020CE2B0(RecompContext ctx)
        {
            Patches.FUN_020CE2B0.Invoke(ctx);
        }

        public static void FUN_020CE2C0(RecompContext ctx)
        {
            Patches.FUN_020CE2C0.Invoke(ctx);
        }

        public static void FUN_020CE3A4(RecompContext ctx)
        {
            Patches.FUN_020CE3A4.Invoke(ctx);
        }

        public static void FUN_020CE7D4(RecompContext ctx)
        {
            Patches.FUN_020CE7D4.Invoke(ctx);
        }

        public static void FUN_020CE7E0(RecompContext ctx)
        {
            // FUN_020CE7D4 and FUN_020CE7E0 share every character but the last two. They forward
            // to different Patches members and must not be swapped.
            Patches.FUN_020CE7E0.Invoke(ctx);
        }

        public static void FUN_020CED64(RecompContext ctx)
        {
            Patches.FUN_020CED64.Invoke(ctx);
        }

        public static void FUN_020CED88(RecompContext ctx)
        {
            Patches.FUN_020CED88.Invoke(ctx);
        }

        public static void FUN_020CF258(RecompContext ctx)
        {
            Patches.FUN_020CF258.Invoke(ctx);
        }

        public static void FUN_020CF280(RecompContext ctx)
        {
            Patches.FUN_020CF280.Invoke(ctx);
        }

        public static void FUN_020CF2B8(RecompContext ctx)
        {
            Patches.FUN_020CF2B8.Invoke(ctx);
        }

        public static void FUN_020CF2CC(RecompContext ctx)
        {
            Patches.FUN_020CF2CC.Invoke(ctx);
        }

        public static void FUN_020CF2D0(RecompContext ctx)
        {
            // FUN_020CF2CC and FUN_020CF2D0 differ only in their last two characters. Each reaches
            // its own hook, so a body that names the other compiles without error but runs the
            // wrong routine.
            Patches.FUN_020CF2D0.Invoke(ctx);
        }

        public static void FUN_020CF2E4(RecompContext ctx)
        {
            Patches.FUN_020CF2E4.Invoke(ctx);
        }

        public static void FUN_020CF2F0(RecompContext ctx)
        {
            Patches.FUN_020CF2F0.Invoke(ctx);
        }

        public static void FUN_020CF308(RecompContext ctx)
        {
            Patches.FUN_020CF308.Invoke(ctx);
        }

        public static void FUN_020CF324(RecompContext ctx)
        {
            Patches.FUN_020CF324.Invoke(ctx);
        }

        public static void FUN_020CF344(RecompContext ctx)
        {
            Patches.FUN_020CF344.Invoke(ctx);
        }

        public static void FUN_020CF354(RecompContext ctx)
        {
            Patches.FUN_020CF354.Invoke(ctx);
        }

        public static void FUN_020CF364(RecompContext ctx)
        {
            Patches.FUN_020CF364.Invoke(ctx);
        }

        public static void FUN_020CF378(RecompContext ctx)
        {
            Patches.FUN_020CF378.Invoke(ctx);
        }

        public static void FUN_020CF394(RecompContext ctx)
        {
            Patches.FUN_020CF394.Invoke(ctx);
        }

        public static void FUN_020CF3B4(RecompContext ctx)
        {
            Patches.FUN_020CF3B4.Invoke(ctx);
        }

        public static void FUN_020CF3D0(RecompContext ctx)
        {
            Patches.FUN_020CF3D0.Invoke(ctx);
        }

        public static void FUN_020CF3E0(RecompContext ctx)
        {
            Patches.FUN_020CF3E0.Invoke(ctx);
        }

        public static void FUN_020CF418(RecompContext ctx)
        {
            Patches.FUN_020CF418.Invoke(ctx);
        }

        public static void FUN_020CF468(RecompContext ctx)
        {
            // Deleting a stub leaves its Patches member in place but no longer reached through
            // this class. Callers of the removed name then fail to compile instead of running some
            // other hook.
            Patches.FUN_020CF468.Invoke(ctx);
        }

        public static void FUN_020CF478(RecompContext ctx)
        {
            Patches.FUN_020CF478.Invoke(ctx);
        }

        public static void FUN_020CF48C(RecompContext ctx)
        {
            Patches.FUN_020CF48C.Invoke(ctx);
        }

        public static void FUN_020CF49C(RecompContext ctx)
        {
            Patches.FUN_020CF49C.Invoke(ctx);
        }

        public static void FUN_020CF4CC(RecompContext ctx)
        {
            Patches.FUN_020CF4CC.Invoke(ctx);
        }

        public static void FUN_020CF534(RecompContext ctx)
        {
            Patches.FUN_020CF534.Invoke(ctx);
        }

        public static void FUN_020CF560(RecompContext ctx)
        {
            Patches.FUN_020CF560.Invoke(ctx);
        }

        public static void FUN_020CF5A4(RecompContext ctx)
        {
            Patches.FUN_020CF5A4.Invoke(ctx);
        }

        public static void FUN_020CF5E8(RecompContext ctx)
        {
            Patches.FUN_020CF5E8.Invoke(ctx);
        }

        public static void FUN_020CF634(RecompContext ctx)
        {
            Patches.FUN_020CF634.Invoke(ctx);
        }

        public static void FUN_020CF654(RecompContext ctx)
        {
            // This last stub follows the same rule as the rest. It forwards ctx to the Patches
            // member of its own name and returns once that hook returns.
            Patches.FUN_020CF654.Invoke(ctx);
        }
    }
}
