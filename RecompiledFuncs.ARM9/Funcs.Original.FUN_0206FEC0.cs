/*
 * Runs the Thumb routine at guest address 0x0206fec0 against the emulated ARM9 register context,
 * adding scheduler cycles as it goes. It saves R3–R7 and the return address, builds a 0x38-byte
 * frame and calls FUN_02026998 for a pointer kept in R6. It then repeatedly asks FUN_0206F4FC for
 * a result and, while that result is nonzero, walks a zero-ended run of halfword codes at
 * R6+0x800, handing most codes to FUN_0205BAA8 and pacing them with calls to FUN_020249A8. Escape
 * codes in the run add a wait or set a flag that resets two running offsets and bumps the counter
 * word at 0x0219e278. At the end it waits according to its fourth stack argument, makes closing
 * calls chosen by its incoming R2 and R3, passes R6 to FUN_02026CE8 and returns through a dispatch
 * that also accepts a popped address other than the caller's.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS0649
#pragma warning disable CS0169

namespace RecompiledFuncs.ARM9
{
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;
    using static NTRModern.ARM9.Memory;
    using static LibRecomp.ARM9.Loads;
    using static LibRecomp.ARM9.CPUTiming;
    using static NTRModern.ARM9.Scheduler;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in ctx.R0–R3 and in four words the caller left on the stack. R0 on
            /// return is whatever FUN_02026CE8 leaves in it, so the routine's effects come only
            /// through guest memory and the routines it calls.
            /// </summary>
            public static void FUN_0206FEC0(RecompContext ctx)
            {
                // The entry is noted first, both for a fresh call and for a resume, because the
                // resume checks below can jump past the prologue.
                Recomp.NoteEntry(0x0206fec0u);
                // Return address with bit 0 (the Thumb bit) cleared. It must be captured here
                // because ctx.R14 is overwritten by every call below; the epilogue compares the
                // popped address with it to tell a plain return from a jump.
                var savedThumb_0206FEC0 = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the label after the matching
                // call site, skipping the prologue, so ctx.R13 and the registers must already hold
                // the state that call left. If no TakePendingResume call returns true, execution
                // falls through to the normal entry.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0206fee0u)) goto L_0206fee0;
                    if (Recomp.TakePendingResume(0x0206fef2u)) goto L_0206fef2;
                    if (Recomp.TakePendingResume(0x0206fef8u)) goto L_0206fef8;
                    if (Recomp.TakePendingResume(0x0206ff02u)) goto L_0206ff02;
                    if (Recomp.TakePendingResume(0x0206ff04u)) goto L_0206ff04;
                    if (Recomp.TakePendingResume(0x0206ff08u)) goto L_0206ff08;
                    if (Recomp.TakePendingResume(0x0206ff18u)) goto L_0206ff18;
                    if (Recomp.TakePendingResume(0x0206ff2au)) goto L_0206ff2a;
                    if (Recomp.TakePendingResume(0x0206ff44u)) goto L_0206ff44;
                    if (Recomp.TakePendingResume(0x0206ff4eu)) goto L_0206ff4e;
                    if (Recomp.TakePendingResume(0x0206ff52u)) goto L_0206ff52;
                    if (Recomp.TakePendingResume(0x0206ff5cu)) goto L_0206ff5c;
                    if (Recomp.TakePendingResume(0x0206ff7cu)) goto L_0206ff7c;
                    if (Recomp.TakePendingResume(0x0206ff90u)) goto L_0206ff90;
                    if (Recomp.TakePendingResume(0x0206ff98u)) goto L_0206ff98;
                    if (Recomp.TakePendingResume(0x0206ffa4u)) goto L_0206ffa4;
                    if (Recomp.TakePendingResume(0x0206ffaau)) goto L_0206ffaa;
                    if (Recomp.TakePendingResume(0x0206ffb2u)) goto L_0206ffb2;
                    if (Recomp.TakePendingResume(0x0206ffc8u)) goto L_0206ffc8;
                    if (Recomp.TakePendingResume(0x0206ffd0u)) goto L_0206ffd0;
                    if (Recomp.TakePendingResume(0x0206ffdcu)) goto L_0206ffdc;
                    if (Recomp.TakePendingResume(0x0206ffe2u)) goto L_0206ffe2;
                    if (Recomp.TakePendingResume(0x0206ffecu)) goto L_0206ffec;
                    if (Recomp.TakePendingResume(0x0207000au)) goto L_0207000a;
                    if (Recomp.TakePendingResume(0x0207002eu)) goto L_0207002e;
                    if (Recomp.TakePendingResume(0x0207003cu)) goto L_0207003c;
                    if (Recomp.TakePendingResume(0x02070042u)) goto L_02070042;
                    if (Recomp.TakePendingResume(0x02070054u)) goto L_02070054;
                    if (Recomp.TakePendingResume(0x02070064u)) goto L_02070064;
                    if (Recomp.TakePendingResume(0x0207006au)) goto L_0207006a;
                    if (Recomp.TakePendingResume(0x0207006cu)) goto L_0207006c;
                    if (Recomp.TakePendingResume(0x02070070u)) goto L_02070070;
                    if (Recomp.TakePendingResume(0x0207007au)) goto L_0207007a;
                    if (Recomp.TakePendingResume(0x0207007eu)) goto L_0207007e;
                    if (Recomp.TakePendingResume(0x0207008eu)) goto L_0207008e;
                    if (Recomp.TakePendingResume(0x0207009eu)) goto L_0207009e;
                    if (Recomp.TakePendingResume(0x020700a6u)) goto L_020700a6;
                    if (Recomp.TakePendingResume(0x020700b4u)) goto L_020700b4;
                    if (Recomp.TakePendingResume(0x020700b8u)) goto L_020700b8;
                    if (Recomp.TakePendingResume(0x020700bau)) goto L_020700ba;
                    if (Recomp.TakePendingResume(0x020700c0u)) goto L_020700c0;
                    if (Recomp.TakePendingResume(0x020700c4u)) goto L_020700c4;
                    if (Recomp.TakePendingResume(0x020700c8u)) goto L_020700c8;
                    if (Recomp.TakePendingResume(0x020700cau)) goto L_020700ca;
                    if (Recomp.TakePendingResume(0x020700d8u)) goto L_020700d8;
                    if (Recomp.TakePendingResume(0x020700f0u)) goto L_020700f0;
                    if (Recomp.TakePendingResume(0x020700f4u)) goto L_020700f4;
                    if (Recomp.TakePendingResume(0x020700fau)) goto L_020700fa;
                    if (Recomp.TakePendingResume(0x0207010eu)) goto L_0207010e;
                    if (Recomp.TakePendingResume(0x02070118u)) goto L_02070118;
                    if (Recomp.TakePendingResume(0x0207011au)) goto L_0207011a;
                    if (Recomp.TakePendingResume(0x0207012eu)) goto L_0207012e;
                    if (Recomp.TakePendingResume(0x02070134u)) goto L_02070134;
                }
                // Each block first adds its fetch cost; NoteBlock and the NextEvent test let the
                // scheduler run any due events before the block's work, here before anything is
                // pushed.
                Scheduler.Cycles += FetchCycles(0x0206fec0u, 16, true);
                Recomp.NoteBlock(ctx, 0x0206fec0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206fec0u);
                // Push of R3, R4, R5, R6, R7 and LR as six words at SP-0x18 upward, lowest
                // register at the lowest address; the epilogue pops them in the same order. A
                // saving computed for six sequential accesses at that address is taken off the
                // cycle count afterwards.
                var t_0x0206fec0 = ctx.R13;
                var t_0x0206fec2 = t_0x0206fec0 - 0x18;
                Write32(t_0x0206fec2, ctx.R3);
                Write32(t_0x0206fec2 + 0x4, ctx.R4);
                Write32(t_0x0206fec2 + 0x8, ctx.R5);
                Write32(t_0x0206fec2 + 0xc, ctx.R6);
                Write32(t_0x0206fec2 + 0x10, ctx.R7);
                Write32(t_0x0206fec2 + 0x14, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(t_0x0206fec2, 6, true);
                // SP ends 0x50 below its entry value (0x18 of saved registers plus 0x38 of
                // locals), so the caller's stack arguments start at R13+0x50: offsets 0x50, 0x54,
                // 0x58 and 0x5c hold the first to fourth of them.
                ctx.R13 = t_0x0206fec0 - 0x18;
                ctx.R13 = ctx.R13 - 0x38;
                // Frame slots used later: 0x8 keeps the incoming R0, 0xc and 0x10 keep the
                // incoming R2 and R3, and 0x0 and 0x4 serve as outgoing stack arguments.
                Write32(ctx.R13 + 0x8, ctx.R0);
                // The third and fourth stack arguments are each loaded and stored back to the same
                // slot, so both stay as the caller left them; they are read again after the last
                // pass.
                ctx.R0 = Word(ctx.R13 + 0x58);
                // R5 becomes 1 << 12 = 0x1000; the same value is passed to FUN_02026998 and then
                // halved to 0x800.
                ctx.R5 = 0x00000001u;
                Write32(ctx.R13 + 0x58, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x5c);
                ctx.R5 = ctx.R5 << 12;
                Write32(ctx.R13 + 0x5c, ctx.R0);
                ctx.R0 = ctx.R5;
                // R4 takes the incoming R1, with flags set as by an add of zero; a zero R4 skips
                // both FUN_0206F570 and FUN_0205C6B0.
                var t_0x0206fed4 = ctx.R1;
                var t_0x0206fed6 = 0x00000000u;
                var t_0x0206fed8 = t_0x0206fed4 + t_0x0206fed6;
                ctx.N = (int)t_0x0206fed8 < 0;
                ctx.Z = t_0x0206fed8 == 0;
                ctx.C = t_0x0206fed8 < t_0x0206fed4;
                ctx.V = (int)((t_0x0206fed4 ^ t_0x0206fed8) & (t_0x0206fed6 ^ t_0x0206fed8)) < 0;
                ctx.R4 = t_0x0206fed8;
                Write32(ctx.R13 + 0xc, ctx.R2);
                Write32(ctx.R13 + 0x10, ctx.R3);
                // R7 is the second stack argument. It is tested in several places: when zero, the
                // counter word at 0x0219e278 is cleared and the object routine at table offset 0xc
                // is called; when nonzero, the offset at sp+0x1c is derived from that counter.
                ctx.R7 = Word(ctx.R13 + 0x54);
                // Call pattern used at every direct call: add the branch cost, set R14 to the
                // return address with bit 0 set for Thumb, record the call site, call, then pop
                // it. If the callee leaves the runtime unwinding, TryResumeAt decides whether
                // execution continues at the label after the call or the routine returns at once
                // with its remaining work undone.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                ctx.R14 = 0x0206fee1u;
                Recomp.PushActiveCall(0x0206fee0u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206fee0u)) return;
                }
                // R6 keeps FUN_02026998's result for the whole routine. It is passed to
                // FUN_0206F4FC and FUN_020258D4, codes are read from R6+0x800, and it is the
                // argument to FUN_02026CE8 before the epilogue.
                L_0206fee0:
                Scheduler.Cycles += FetchCycles(0x0206fee0u, 5, true);
                ctx.R6 = ctx.R0;
                // 0x1000 >> 1 = 0x800 is kept at sp+0x34 as the offset of the code area inside the
                // R6 block.
                ctx.R0 = ctx.R5 >> 1;
                Write32(ctx.R13 + 0x34, ctx.R0);
                var t_0x0206fee6 = ctx.R4;
                var t_0x0206fee8 = 0x00000000u;
                var t_0x0206feea = t_0x0206fee6 - t_0x0206fee8;
                // Only Z, C and V are set by this compare against zero; the branch uses Z alone.
                ctx.Z = t_0x0206feea == 0;
                ctx.C = t_0x0206fee6 >= t_0x0206fee8;
                ctx.V = (int)((t_0x0206fee6 ^ t_0x0206fee8) & (t_0x0206fee6 ^ t_0x0206feea)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206fef8u, true);
                    goto L_0206fef8;
                }
                Scheduler.Cycles += FetchCycles(0x0206fee0u, 4, true);
                // FUN_0206F570 gets the incoming R0 (from sp+0x8) and the incoming R1.
                ctx.R0 = Word(ctx.R13 + 0x8);
                var t_0x0206feec = ctx.R4;
                var t_0x0206feee = 0x00000000u;
                var t_0x0206fef0 = t_0x0206feec + t_0x0206feee;
                ctx.N = (int)t_0x0206fef0 < 0;
                ctx.Z = t_0x0206fef0 == 0;
                ctx.C = t_0x0206fef0 < t_0x0206feec;
                ctx.V = (int)((t_0x0206feec ^ t_0x0206fef0) & (t_0x0206feee ^ t_0x0206fef0)) < 0;
                ctx.R1 = t_0x0206fef0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f570u, true);
                ctx.R14 = 0x0206fef3u;
                Recomp.PushActiveCall(0x0206fef2u);
                Funcs.FUN_0206F570(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206fef2u)) return;
                }
                L_0206fef2:
                Scheduler.Cycles += FetchCycles(0x0206fee0u, 3, true);
                // The word at the address FUN_0206F570 returned becomes the only argument of
                // FUN_0205C6B0.
                ctx.R0 = Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c6b0u, true);
                ctx.R14 = 0x0206fef9u;
                Recomp.PushActiveCall(0x0206fef8u);
                Funcs.FUN_0205C6B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206fef8u)) return;
                }
                // FUN_0205C15C is called with R0 = 1, R1 = 0 and R2 = the first stack argument;
                // both paths from the R1 test meet here.
                L_0206fef8:
                Scheduler.Cycles += FetchCycles(0x0206fee0u, 4, true) + FetchCycles(0x0206ff00u, 1, true);
                ctx.R2 = Word(ctx.R13 + 0x50);
                ctx.R0 = 0x00000001u;
                var t_0x0206fefc = 0x00000000u;
                ctx.N = (int)t_0x0206fefc < 0;
                ctx.Z = t_0x0206fefc == 0;
                ctx.R1 = t_0x0206fefc;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c15cu, true);
                ctx.R14 = 0x0206ff03u;
                Recomp.PushActiveCall(0x0206ff02u);
                Funcs.FUN_0205C15C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff02u)) return;
                }
                L_0206ff02:
                Scheduler.Cycles += FetchCycles(0x0206ff00u, 1, true);
                // R4 = 2 as a countdown. FUN_020249A8 runs, R4 drops, and the signed
                // greater-than-zero test (Z clear and N equal to V) loops back, so the call runs
                // twice: R4 goes 2 → 1 and loops, then 1 → 0 and exits.
                var t_0x0206ff02 = 0x00000002u;
                ctx.N = (int)t_0x0206ff02 < 0;
                ctx.Z = t_0x0206ff02 == 0;
                ctx.R4 = t_0x0206ff02;
                // Loop head; NoteBlock and the event test run again on every iteration, so
                // scheduler events can fire between the calls.
                L_0206ff04:
                Scheduler.Cycles += FetchCycles(0x0206ff00u, 2, true);
                Recomp.NoteBlock(ctx, 0x0206ff04u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206ff04u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 0x0206ff09u;
                Recomp.PushActiveCall(0x0206ff08u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff08u)) return;
                }
                L_0206ff08:
                Scheduler.Cycles += FetchCycles(0x0206ff00u, 3, true);
                ctx.R4 = ctx.R4 - 1u;
                var t_0x0206ff0a = ctx.R4;
                var t_0x0206ff0c = 0x00000000u;
                var t_0x0206ff0e = t_0x0206ff0a - t_0x0206ff0c;
                ctx.N = (int)t_0x0206ff0e < 0;
                ctx.Z = t_0x0206ff0e == 0;
                ctx.C = t_0x0206ff0a >= t_0x0206ff0c;
                ctx.V = (int)((t_0x0206ff0a ^ t_0x0206ff0c) & (t_0x0206ff0a ^ t_0x0206ff0e)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ff04u, true);
                    goto L_0206ff04;
                }
                Scheduler.Cycles += FetchCycles(0x0206ff00u, 2, true);
                // Only a zero second stack argument clears the counter word at 0x0219e278, and
                // this happens once, before any pass.
                var t_0x0206ff12 = ctx.R7;
                var t_0x0206ff14 = 0x00000000u;
                var t_0x0206ff16 = t_0x0206ff12 - t_0x0206ff14;
                ctx.Z = t_0x0206ff16 == 0;
                ctx.C = t_0x0206ff12 >= t_0x0206ff14;
                ctx.V = (int)((t_0x0206ff12 ^ t_0x0206ff14) & (t_0x0206ff12 ^ t_0x0206ff16)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ff18u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0206ff00u, 3, true);
                    // A literal-pool load is charged at the pool address with ReadWordCycles, and
                    // the constant it holds is then assigned directly.
                    Scheduler.Cycles += ReadWordCycles(0x02070138u);
                    ctx.R0 = 0x0219e278u;
                    ctx.R1 = 0x00000000u;
                    Write32(ctx.R0, ctx.R1);
                }
                L_0206ff18:
                Scheduler.Cycles += FetchCycles(0x0206ff00u, 4, true) + FetchCycles(0x0206ff20u, 5, true);
                Scheduler.Cycles += ReadWordCycles(0x0207013cu);
                // R4 holds the address 0x02121cf4. The word at +0x24 points to a structure: its
                // word at +0x10 goes to sp+0x24, later the R1 of FUN_0205BAA8, and its signed
                // halfword at +0x18 goes to sp+0x18, the base that the running offset at sp+0x20
                // is reset to.
                ctx.R4 = 0x02121cf4u;
                ctx.R0 = Word(ctx.R4 + 0x24);
                ctx.R1 = Word(ctx.R0 + 0x10);
                Write32(ctx.R13 + 0x24, ctx.R1);
                var t_0x0206ff26 = 0x00000018u;
                ctx.N = (int)t_0x0206ff26 < 0;
                ctx.Z = t_0x0206ff26 == 0;
                ctx.R1 = t_0x0206ff26;
                ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1);
                Write32(ctx.R13 + 0x18, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c144u, true);
                ctx.R14 = 0x0206ff2bu;
                Recomp.PushActiveCall(0x0206ff2au);
                Funcs.FUN_0205C144(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff2au)) return;
                }
                L_0206ff2a:
                Scheduler.Cycles += FetchCycles(0x0206ff20u, 8, true);
                // FUN_0205C144's result is kept at sp+0x14; it multiplies into the offset at
                // sp+0x1c and is the second argument of FUN_02025414.
                Write32(ctx.R13 + 0x14, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 0x24);
                // The structure's word at +0x14 is an object pointer kept at sp+0x30. It is R0 for
                // FUN_0205BAA8, FUN_02025414 and the indirect calls, and its signed byte at +0x1c
                // adds to each advance of the running offset.
                ctx.R0 = Word(ctx.R0 + 0x14);
                Write32(ctx.R13 + 0x30, ctx.R0);
                ctx.R0 = 0x00000001u;
                // The flag at sp+0x2c starts at 1, so the first code that reaches L_0206ffec in
                // the routine first runs the reset step there.
                Write32(ctx.R13 + 0x2c, ctx.R0);
                var t_0x0206ff38 = ctx.R7;
                var t_0x0206ff3a = 0x00000000u;
                var t_0x0206ff3c = t_0x0206ff38 - t_0x0206ff3a;
                ctx.Z = t_0x0206ff3c == 0;
                ctx.C = t_0x0206ff38 >= t_0x0206ff3a;
                ctx.V = (int)((t_0x0206ff38 ^ t_0x0206ff3a) & (t_0x0206ff38 ^ t_0x0206ff3c)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ff44u, true);
                }
                else
                {
                    // With a zero second stack argument, an indirect call is made before the first
                    // pass.
                    Scheduler.Cycles += FetchCycles(0x0206ff20u, 3, true) + FetchCycles(0x0206ff40u, 2, true);
                    ctx.R0 = Word(ctx.R13 + 0x30);
                    var t_0x0206ff40 = 0x00000000u;
                    ctx.N = (int)t_0x0206ff40 < 0;
                    ctx.Z = t_0x0206ff40 == 0;
                    ctx.R1 = t_0x0206ff40;
                    // The object's first word points to a table whose word at +0xc is the routine
                    // address; it is called with R0 = the object and R1 = 0. LookupFunc resolves
                    // the address at run time, and bit 0 of it selects Thumb timing in JumpCycles.
                    ctx.R2 = Word(ctx.R0);
                    ctx.R2 = Word(ctx.R2 + 0xc);
                    var t_0x0206ff42 = ctx.R2;
                    ctx.R14 = 0x0206ff45u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_0x0206ff42, (t_0x0206ff42 & 1) != 0);
                    ctx.R14 = 0x0206ff45u;
                    Recomp.LookupFunc(t_0x0206ff42)(ctx);
                    if (Recomp.IsUnwinding) {
                        if (!Recomp.TryResumeAt(0x0206ff44u)) return;
                    }
                }
                // FUN_0206F4FC is called with the incoming R0, R6 and 0x3d, and its result is kept
                // in R5. A zero result sends control through L_020700f4 straight to the closing
                // steps with no pass at all.
                L_0206ff44:
                Scheduler.Cycles += FetchCycles(0x0206ff40u, 5, true);
                ctx.R0 = Word(ctx.R13 + 0x8);
                var t_0x0206ff46 = ctx.R6;
                var t_0x0206ff48 = 0x00000000u;
                var t_0x0206ff4a = t_0x0206ff46 + t_0x0206ff48;
                ctx.C = t_0x0206ff4a < t_0x0206ff46;
                ctx.V = (int)((t_0x0206ff46 ^ t_0x0206ff4a) & (t_0x0206ff48 ^ t_0x0206ff4a)) < 0;
                ctx.R1 = t_0x0206ff4a;
                var label_0x0206ff4c = 0x0000003du;
                ctx.N = (int)label_0x0206ff4c < 0;
                ctx.Z = label_0x0206ff4c == 0;
                ctx.R2 = label_0x0206ff4c;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f4fcu, true);
                ctx.R14 = 0x0206ff4fu;
                Recomp.PushActiveCall(0x0206ff4eu);
                Funcs.FUN_0206F4FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff4eu)) return;
                }
                L_0206ff4e:
                Scheduler.Cycles += FetchCycles(0x0206ff40u, 2, true);
                ctx.R5 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                goto L_020700f4;
                // Start of each pass. R4 is reset to 0 and becomes the pacing balance for this
                // pass. FUN_020255F8 receives the word at 0x02121cf4+0x24, and its result, stored
                // at sp+0x28, is the step added to R4 after each handled code.
                L_0206ff52:
                Scheduler.Cycles += FetchCycles(0x0206ff40u, 5, true);
                Recomp.NoteBlock(ctx, 0x0206ff52u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206ff52u);
                Scheduler.Cycles += ReadWordCycles(0x0207013cu);
                ctx.R0 = 0x02121cf4u;
                var label_0x0206ff56 = 0x00000000u;
                ctx.N = (int)label_0x0206ff56 < 0;
                ctx.Z = label_0x0206ff56 == 0;
                ctx.R4 = label_0x0206ff56;
                ctx.R0 = Word(ctx.R0 + 0x24);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020255f8u, true);
                ctx.R14 = 0x0206ff5du;
                Recomp.PushActiveCall(0x0206ff5cu);
                Funcs.FUN_020255F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff5cu)) return;
                }
                L_0206ff5c:
                Scheduler.Cycles += FetchCycles(0x0206ff40u, 2, true) + FetchCycles(0x0206ff60u, 7, true);
                // The running offset at sp+0x20 is reset to the base at sp+0x18, and sp+0x1c
                // defaults to the signed halfword at 0x02101fd4+2.
                Write32(ctx.R13 + 0x28, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x18);
                Scheduler.Cycles += ReadWordCycles(0x02070140u);
                ctx.R1 = 0x02101fd4u;
                Write32(ctx.R13 + 0x20, ctx.R0);
                ctx.R0 = 0x00000002u;
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                var t_0x0206ff6a = ctx.R7;
                ctx.Z = t_0x0206ff6a == 0;
                Write32(ctx.R13 + 0x1c, ctx.R0);
                // With a nonzero second stack argument, sp+0x1c becomes sp+0x14 times the counter
                // at 0x0219e278 instead.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ff7cu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0206ff60u, 7, true);
                    Scheduler.Cycles += ReadWordCycles(0x02070138u);
                    ctx.R0 = 0x0219e278u;
                    ctx.R1 = Word(ctx.R0);
                    ctx.R0 = Word(ctx.R13 + 0x14);
                    var t_0x0206ff74 = ctx.R0 * ctx.R1;
                    ctx.R1 = t_0x0206ff74;
                    // A shift left by 16 followed by an arithmetic shift right by 16 keeps the low
                    // halfword as a signed value: 0x00012345 becomes 0x2345, and 0x0000F000
                    // becomes 0xFFFFF000.
                    ctx.R0 = ctx.R1 << 16;
                    ctx.R0 = (uint)((int)ctx.R0 >> 16);
                    Write32(ctx.R13 + 0x1c, ctx.R0);
                }
                L_0206ff7c:
                Scheduler.Cycles += FetchCycles(0x0206ff60u, 2, true) + FetchCycles(0x0206ff80u, 8, true);
                // FUN_020258D4 gets R0 = 0, R1 = R6+0x800, R2 = R6, R3 = 1 << 10 = 0x400 and a
                // fifth argument of 0 at sp+0x0. R5 = 0 is also the value the terminator write
                // below stores.
                ctx.R1 = Word(ctx.R13 + 0x34);
                ctx.R3 = 0x00000001u;
                ctx.R5 = 0x00000000u;
                ctx.R0 = 0x00000000u;
                ctx.R1 = ctx.R6 + ctx.R1;
                var t_0x0206ff86 = ctx.R6;
                var label_0x0206ff88 = 0x00000000u;
                var t_0x0206ff8a = t_0x0206ff86 + label_0x0206ff88;
                ctx.V = (int)((t_0x0206ff86 ^ t_0x0206ff8a) & (label_0x0206ff88 ^ t_0x0206ff8a)) < 0;
                ctx.R2 = t_0x0206ff8a;
                var t_0x0206ff8c = ctx.R3 << 10;
                ctx.N = (int)t_0x0206ff8c < 0;
                ctx.Z = t_0x0206ff8c == 0;
                // The shift sets C from bit 22 of the old R3, the last bit shifted out by a shift
                // of 10.
                ctx.C = (ctx.R3 & 0x400000u) != 0;
                ctx.R3 = t_0x0206ff8c;
                Write32(ctx.R13 + 0x0, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020258d4u, true);
                ctx.R14 = 0x0206ff91u;
                Recomp.PushActiveCall(0x0206ff90u);
                Funcs.FUN_020258D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff90u)) return;
                }
                // FUN_02025A54 receives R6+0x800, and its result is compared unsigned with 0x3d.
                L_0206ff90:
                Scheduler.Cycles += FetchCycles(0x0206ff80u, 4, true);
                ctx.R0 = Word(ctx.R13 + 0x34);
                var t_0x0206ff92 = ctx.R6;
                var label_0x0206ff94 = ctx.R0;
                var t_0x0206ff96 = t_0x0206ff92 + label_0x0206ff94;
                ctx.N = (int)t_0x0206ff96 < 0;
                ctx.Z = t_0x0206ff96 == 0;
                ctx.C = t_0x0206ff96 < t_0x0206ff92;
                ctx.V = (int)((t_0x0206ff92 ^ t_0x0206ff96) & (label_0x0206ff94 ^ t_0x0206ff96)) < 0;
                ctx.R0 = t_0x0206ff96;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a54u, true);
                ctx.R14 = 0x0206ff99u;
                Recomp.PushActiveCall(0x0206ff98u);
                Funcs.FUN_02025A54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0206ff98u)) return;
                }
                L_0206ff98:
                Scheduler.Cycles += FetchCycles(0x0206ff80u, 2, true);
                var t_0x0206ff9a = ctx.R0;
                var label_0x0206ff9c = 0x0000003du;
                // When the result is 0x3d or more, a zero halfword is written at R6+0x800+0x7a.
                // Since 0x7a = 0x3d * 2, this is halfword index 0x3d, and the scan below treats a
                // zero halfword as the end.
                ctx.C = t_0x0206ff9a >= label_0x0206ff9c;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffa4u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0206ff80u, 2, true) + FetchCycles(0x0206ffa0u, 2, true);
                    ctx.R0 = Word(ctx.R13 + 0x34);
                    ctx.R0 = ctx.R6 + ctx.R0;
                    ctx.R0 = ctx.R0 + 0x7a;
                    Write16(ctx.R0, (ushort)ctx.R5);
                }
                // R5 becomes the read pointer at R6+0x800, and the scan is entered at its test at
                // L_0207007e.
                L_0206ffa4:
                Scheduler.Cycles += FetchCycles(0x0206ffa0u, 3, true);
                ctx.R0 = Word(ctx.R13 + 0x34);
                ctx.R5 = ctx.R6 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207007eu, true);
                goto L_0207007e;
                // Pacing: each time the test at L_0207007e sees a nonzero code, 0x1000 is taken
                // off R4. While R4 stays above zero, FUN_020249A8 is called and the same code is
                // tested again, so each call uses up 0x1000 of balance, and each handled code adds
                // the step at sp+0x28. With a step of 0x800, R4 goes 0 → -0x1000, codes bring it
                // to -0x800, 0 and 0x800, and a call plus subtraction return it to -0x800; from
                // then on, two codes pass per call. With 0x2000, one code passes per two calls.
                L_0206ffaa:
                Scheduler.Cycles += FetchCycles(0x0206ffa0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0206ffaau);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206ffaau);
                ctx.R0 = 0x00000001u;
                ctx.R0 = ctx.R0 << 12;
                ctx.R4 = ctx.R4 - ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02070070u, true);
                goto L_02070070;
                // Dispatch on the code in R1. A 0x40 starts an escape unless the next halfword is
                // also 0x40, in which case it is handled as an ordinary code. 0x0a only sets the
                // flag at sp+0x2c. After the reset check, 0x20 and 0x3000 only advance the offset
                // by 6, and any other code goes to FUN_0205BAA8.
                L_0206ffb2:
                Scheduler.Cycles += FetchCycles(0x0206ffa0u, 2, true);
                Recomp.NoteBlock(ctx, 0x0206ffb2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206ffb2u);
                var t_0x0206ffb4 = ctx.R1 - 0x40;
                ctx.Z = t_0x0206ffb4 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffe2u, true);
                    goto L_0206ffe2;
                }
                Scheduler.Cycles += FetchCycles(0x0206ffa0u, 3, true);
                ctx.R0 = Halfword(ctx.R5 + 0x2);
                var t_0x0206ffb8 = ctx.R0 - 0x40;
                ctx.Z = t_0x0206ffb8 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffe2u, true);
                    goto L_0206ffe2;
                }
                Scheduler.Cycles += FetchCycles(0x0206ffa0u, 2, true) + FetchCycles(0x0206ffc0u, 2, true);
                // Escape: R5 moves to the code after 0x40. Unless that code is 0x77, it is
                // consumed along with the 0x40 at L_0207006a and nothing else happens. For 0x77,
                // R0 starts at 0 and the codes that follow build a wait count.
                ctx.R5 = ctx.R5 + 0x2;
                ctx.R0 = Halfword(ctx.R5);
                var t_0x0206ffbe = ctx.R0 - 0x77;
                ctx.Z = t_0x0206ffbe == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207006au, true);
                    goto L_0207006a;
                }
                Scheduler.Cycles += FetchCycles(0x0206ffc0u, 2, true);
                ctx.R0 = 0x00000000u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffd0u, true);
                goto L_0206ffd0;
                // R0 = R0 * 10 + code - 0x30 for each code from 0x30 to 0x39, so the codes 0x31,
                // 0x32 give 1 and then 12.
                L_0206ffc8:
                Scheduler.Cycles += FetchCycles(0x0206ffc0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0206ffc8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206ffc8u);
                ctx.R2 = 0x0000000au;
                var t_0x0206ffcc = ctx.R0 * ctx.R2;
                ctx.R2 = t_0x0206ffcc;
                ctx.R0 = ctx.R1 + ctx.R2;
                ctx.R0 = ctx.R0 - 0x30;
                // R5 steps to the next code before the test. C clear means below 0x30; for the
                // second compare, C clear or Z set means at most 0x39. Any other code ends the
                // count without being consumed.
                L_0206ffd0:
                Scheduler.Cycles += FetchCycles(0x0206ffc0u, 4, true);
                ctx.R5 = ctx.R5 + 0x2;
                ctx.R1 = Halfword(ctx.R5);
                var t_0x0206ffd4 = ctx.R1;
                var label_0x0206ffd6 = 0x00000030u;
                ctx.C = t_0x0206ffd4 >= label_0x0206ffd6;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffdcu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0206ffc0u, 2, true);
                    var t_0x0206ffd8 = ctx.R1;
                    var label_0x0206ffda = 0x00000039u;
                    var t_0x0206ffdb = t_0x0206ffd8 - label_0x0206ffda;
                    ctx.Z = t_0x0206ffdb == 0;
                    ctx.C = t_0x0206ffd8 >= label_0x0206ffda;
                    if (!ctx.C || ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffc8u, true);
                        goto L_0206ffc8;
                    }
                }
                // The count is scaled by 0x1000, one FUN_020249A8 call's worth of balance, and
                // added to R4; a count of 12 adds 0xC000, about 12 extra calls before the next
                // code passes. Control goes to L_0207006c rather than L_0207006a, so R5 stays on
                // the code that ended the digits and that code is handled next, after the step is
                // added.
                L_0206ffdc:
                Scheduler.Cycles += FetchCycles(0x0206ffc0u, 2, true) + FetchCycles(0x0206ffe0u, 1, true);
                ctx.R0 = ctx.R0 << 12;
                ctx.R4 = ctx.R4 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207006cu, true);
                goto L_0207006c;
                // Code 0x0a sets the flag at sp+0x2c and is consumed without any call or offset
                // change.
                L_0206ffe2:
                Scheduler.Cycles += FetchCycles(0x0206ffe0u, 2, true);
                var t_0x0206ffe2 = ctx.R1 - 0x0000000a;
                ctx.Z = t_0x0206ffe2 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffecu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0206ffe0u, 3, true);
                    ctx.R0 = 0x00000001u;
                    Write32(ctx.R13 + 0x2c, ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207006au, true);
                    goto L_0207006a;
                }
                // When the flag is set, the code is held back while the flag is cleared and the
                // offsets are reset. sp+0x20 returns to the base at sp+0x18, sp+0x1c becomes
                // sp+0x14 times the counter capped by the word at 0x02101fd4+8, and the counter
                // goes up by one.
                L_0206ffec:
                Scheduler.Cycles += FetchCycles(0x0206ffe0u, 3, true);
                ctx.R0 = Word(ctx.R13 + 0x2c);
                var t_0x0206ffee = ctx.R0;
                ctx.Z = t_0x0206ffee == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207002eu, true);
                    goto L_0207002e;
                }
                Scheduler.Cycles += FetchCycles(0x0206ffe0u, 7, true) + FetchCycles(0x02070000u, 4, true);
                ctx.R0 = 0x00000000u;
                Write32(ctx.R13 + 0x2c, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x02070140u);
                ctx.R0 = 0x02101fd4u;
                Scheduler.Cycles += ReadWordCycles(0x02070140u);
                ctx.R2 = 0x02101fd4u;
                // R3 and R2 both read the same word at 0x02101fd4+8, and R1 and R0 both read the
                // counter. When the counter is not below that limit (signed, N equal to V), R1
                // takes the limit, so R1 = min(counter, limit): a counter of 5 with a limit of 3
                // gives 3.
                ctx.R3 = Word(ctx.R0 + 8);
                Scheduler.Cycles += ReadWordCycles(0x02070138u);
                ctx.R0 = 0x0219e278u;
                ctx.R2 = Word(ctx.R2 + 8);
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = Word(ctx.R0);
                var t_0x02070004 = ctx.R0;
                var t_0x02070006 = ctx.R2;
                var t_0x02070008 = t_0x02070004 - t_0x02070006;
                ctx.N = (int)t_0x02070008 < 0;
                ctx.V = (int)((t_0x02070004 ^ t_0x02070006) & (t_0x02070004 ^ t_0x02070008)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207000au, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070000u, 1, true);
                    ctx.R1 = ctx.R3;
                }
                L_0207000a:
                Scheduler.Cycles += FetchCycles(0x02070000u, 11, true) + FetchCycles(0x02070020u, 3, true);
                ctx.R2 = Word(ctx.R13 + 0x18);
                Write32(ctx.R13 + 0x20, ctx.R2);
                ctx.R2 = Word(ctx.R13 + 0x14);
                // The product is truncated to a signed 16-bit value in the same way as the default
                // computed for sp+0x1c.
                var t_0x02070010 = ctx.R2 * ctx.R1;
                ctx.R1 = t_0x02070010;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                Write32(ctx.R13 + 0x1c, ctx.R1);
                Scheduler.Cycles += ReadWordCycles(0x02070138u);
                ctx.R1 = 0x0219e278u;
                ctx.R1 = Word(ctx.R1);
                // The counter is incremented. The flags compare the value before the increment
                // with 3, and the Write32 between them leaves the flags unchanged.
                ctx.R2 = ctx.R1 + 1;
                Scheduler.Cycles += ReadWordCycles(0x02070138u);
                ctx.R1 = 0x0219e278u;
                var t_0x0207001a = ctx.R0;
                var t_0x0207001c = 0x00000003u;
                var t_0x0207001e = t_0x0207001a - t_0x0207001c;
                ctx.N = (int)t_0x0207001e < 0;
                ctx.Z = t_0x0207001e == 0;
                ctx.C = t_0x0207001a >= t_0x0207001c;
                ctx.V = (int)((t_0x0207001a ^ t_0x0207001c) & (t_0x0207001a ^ t_0x0207001e)) < 0;
                Write32(ctx.R1, ctx.R2);
                // FUN_02025414 (object at sp+0x30, value at sp+0x14) runs only when the counter
                // was 3 or more (signed) before the increment: a counter of 2 skips it, a counter
                // of 3 runs it.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207002eu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070020u, 4, true);
                    ctx.R0 = Word(ctx.R13 + 0x30);
                    ctx.R1 = Word(ctx.R13 + 0x14);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025414u, true);
                    ctx.R14 = 0x0207002fu;
                    Recomp.PushActiveCall(0x0207002eu);
                    Funcs.FUN_02025414(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding) {
                        if (!Recomp.TryResumeAt(0x0207002eu)) return;
                    }
                }
                // The code is read again from R5. Code 0x20, and code 0x3000 (built as 3 << 12),
                // only add 6 to the running offset; any other code goes to FUN_0205BAA8.
                L_0207002e:
                Scheduler.Cycles += FetchCycles(0x02070020u, 3, true);
                ctx.R2 = Halfword(ctx.R5);
                var t_0x02070030 = ctx.R2 - 0x00000020;
                ctx.Z = t_0x02070030 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207003cu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070020u, 4, true);
                    ctx.R0 = 0x00000003u;
                    ctx.R0 = ctx.R0 << 12;
                    var t_0x02070034 = ctx.R2;
                    var label_0x02070036 = ctx.R0;
                    var t_0x02070038 = t_0x02070034 - label_0x02070036;
                    ctx.Z = t_0x02070038 == 0;
                    ctx.C = t_0x02070034 >= label_0x02070036;
                    ctx.V = (int)((t_0x02070034 ^ label_0x02070036) & (t_0x02070034 ^ t_0x02070038)) < 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02070042u, true);
                        goto L_02070042;
                    }
                }
                L_0207003c:
                Scheduler.Cycles += FetchCycles(0x02070020u, 2, true) + FetchCycles(0x02070040u, 1, true);
                ctx.R0 = Word(ctx.R13 + 0x20);
                ctx.R0 = ctx.R0 + 0x6;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02070064u, true);
                goto L_02070064;
                // FUN_0205BAA8 gets R0 = object at sp+0x30, R1 = the word from sp+0x24, R2 = the
                // code still held from L_0207002e, R3 = the running offset, and on the stack
                // sp+0x0 = the offset at sp+0x1c and sp+0x4 = 1.
                L_02070042:
                Scheduler.Cycles += FetchCycles(0x02070040u, 9, true);
                ctx.R0 = Word(ctx.R13 + 0x1c);
                ctx.R1 = Word(ctx.R13 + 0x24);
                Write32(ctx.R13 + 0x0, ctx.R0);
                var t_0x02070048 = 0x00000001u;
                ctx.N = (int)t_0x02070048 < 0;
                ctx.Z = t_0x02070048 == 0;
                ctx.R0 = t_0x02070048;
                Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x30);
                ctx.R3 = Word(ctx.R13 + 0x20);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205baa8u, true);
                ctx.R14 = 0x02070055u;
                Recomp.PushActiveCall(0x02070054u);
                Funcs.FUN_0205BAA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x02070054u)) return;
                }
                // The advance is FUN_0205BAA8's result plus the signed byte at object+0x1c,
                // truncated to 16 bits, and added to the running offset: a result of 8 with a byte
                // of 0xFF (-1) advances it by 7.
                L_02070054:
                Scheduler.Cycles += FetchCycles(0x02070040u, 6, true) + FetchCycles(0x02070060u, 2, true);
                ctx.R2 = Word(ctx.R13 + 0x30);
                ctx.R1 = 0x0000001c;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Word(ctx.R13 + 0x20);
                ctx.R0 = ctx.R0 + ctx.R1;
                // Both the fixed advance of 6 and the call-based advance are stored at sp+0x20 as
                // sign-extended 16-bit values.
                L_02070064:
                Scheduler.Cycles += FetchCycles(0x02070060u, 3, true);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Write32(ctx.R13 + 0x20, ctx.R0);
                // The code at R5 is consumed; for an escape pair this skips its second code.
                L_0207006a:
                Scheduler.Cycles += FetchCycles(0x02070060u, 1, true);
                ctx.R5 = ctx.R5 + 0x2;
                // Every handled code, including a 0x0a or an escape, adds the step from sp+0x28 to
                // the balance.
                L_0207006c:
                Scheduler.Cycles += FetchCycles(0x02070060u, 2, true);
                ctx.R0 = Word(ctx.R13 + 0x28);
                ctx.R4 = ctx.R4 + ctx.R0;
                // While the balance is above zero, control goes to the FUN_020249A8 call.
                // Otherwise a nonzero next code is handled at once, without a call or subtraction.
                L_02070070:
                Scheduler.Cycles += FetchCycles(0x02070060u, 2, true);
                var t_0x02070070 = ctx.R4;
                var label_0x02070072 = 0x00000000u;
                var t_0x02070074 = t_0x02070070 - label_0x02070072;
                ctx.N = (int)t_0x02070074 < 0;
                ctx.Z = t_0x02070074 == 0;
                ctx.C = t_0x02070070 >= label_0x02070072;
                ctx.V = (int)((t_0x02070070 ^ label_0x02070072) & (t_0x02070070 ^ t_0x02070074)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207007au, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070060u, 3, true);
                    // A zero code with a balance of zero or less falls through to L_0207007a, so
                    // one more FUN_020249A8 call happens before the end is seen.
                    ctx.R1 = Halfword(ctx.R5);
                    var t_0x02070076 = ctx.R1;
                    var label_0x02070078 = 0x00000000u;
                    var t_0x02070079 = t_0x02070076 - label_0x02070078;
                    ctx.N = (int)t_0x02070079 < 0;
                    ctx.Z = t_0x02070079 == 0;
                    ctx.C = t_0x02070076 >= label_0x02070078;
                    ctx.V = (int)((t_0x02070076 ^ label_0x02070078) & (t_0x02070076 ^ t_0x02070079)) < 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffb2u, true);
                        goto L_0206ffb2;
                    }
                }
                // After the call, the same code is tested again at L_0207007e, where the
                // subtraction happens.
                L_0207007a:
                Scheduler.Cycles += FetchCycles(0x02070060u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 0x0207007fu;
                Recomp.PushActiveCall(0x0207007eu);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0207007eu)) return;
                }
                // A zero halfword ends the scan. FUN_0206F4FC is then called again with the
                // incoming R0, R6 and 0x3d, and a nonzero result in R5 starts another pass at
                // L_0206ff52.
                L_0207007e:
                Scheduler.Cycles += FetchCycles(0x02070060u, 1, true) + FetchCycles(0x02070080u, 2, true);
                ctx.R0 = Halfword(ctx.R5);
                var t_0x02070080 = ctx.R0;
                ctx.Z = t_0x02070080 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ffaau, true);
                    goto L_0206ffaa;
                }
                Scheduler.Cycles += FetchCycles(0x02070080u, 5, true);
                ctx.R0 = Word(ctx.R13 + 0x8);
                var t_0x02070084 = ctx.R6;
                var t_0x02070086 = 0x00000000u;
                var t_0x02070088 = t_0x02070084 + t_0x02070086;
                ctx.C = t_0x02070088 < t_0x02070084;
                ctx.V = (int)((t_0x02070084 ^ t_0x02070088) & (t_0x02070086 ^ t_0x02070088)) < 0;
                ctx.R1 = t_0x02070088;
                var label_0x0207008a = 0x0000003du;
                ctx.N = (int)label_0x0207008a < 0;
                ctx.Z = label_0x0207008a == 0;
                ctx.R2 = label_0x0207008a;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f4fcu, true);
                ctx.R14 = 0x0207008fu;
                Recomp.PushActiveCall(0x0207008eu);
                Funcs.FUN_0206F4FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0207008eu)) return;
                }
                L_0207008e:
                Scheduler.Cycles += FetchCycles(0x02070080u, 2, true);
                var t_0x02070090 = ctx.R0;
                var t_0x02070092 = 0x00000000u;
                var t_0x02070094 = t_0x02070090 + t_0x02070092;
                ctx.Z = t_0x02070094 == 0;
                ctx.C = t_0x02070094 < t_0x02070090;
                ctx.V = (int)((t_0x02070090 ^ t_0x02070094) & (t_0x02070092 ^ t_0x02070094)) < 0;
                ctx.R5 = t_0x02070094;
                // FUN_0205C498(1, 1) runs when R5 is nonzero, or when R5 is zero with a nonzero
                // third stack argument and a zero fourth stack argument; every other case skips
                // it.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207009eu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070080u, 3, true);
                    ctx.R0 = Word(ctx.R13 + 0x58);
                    var t_0x02070096 = ctx.R0;
                    ctx.Z = t_0x02070096 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700a6u, true);
                        goto L_020700a6;
                    }
                    Scheduler.Cycles += FetchCycles(0x02070080u, 3, true);
                    ctx.R0 = Word(ctx.R13 + 0x5c);
                    var t_0x02070098 = ctx.R0;
                    var t_0x0207009a = 0x00000000u;
                    var t_0x0207009c = t_0x02070098 - t_0x0207009a;
                    ctx.Z = t_0x0207009c == 0;
                    ctx.C = t_0x02070098 >= t_0x0207009a;
                    ctx.V = (int)((t_0x02070098 ^ t_0x0207009a) & (t_0x02070098 ^ t_0x0207009c)) < 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700a6u, true);
                        goto L_020700a6;
                    }
                }
                L_0207009e:
                Scheduler.Cycles += FetchCycles(0x02070080u, 1, true) + FetchCycles(0x020700a0u, 3, true);
                ctx.R0 = 0x00000001u;
                var t_0x020700a0 = 0x00000001u;
                ctx.N = (int)t_0x020700a0 < 0;
                ctx.Z = t_0x020700a0 == 0;
                ctx.R1 = t_0x020700a0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c498u, true);
                ctx.R14 = 0x020700a7u;
                Recomp.PushActiveCall(0x020700a6u);
                Funcs.FUN_0205C498(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x020700a6u)) return;
                }
                // The fourth stack argument N acts as a wait after each pass. A positive N calls
                // FUN_020249A8 N times. A negative N calls it at most -N times, testing the
                // halfword at 0x0212919a before each call and stopping once that halfword is
                // nonzero. A zero N goes to L_020700d8. With N = -3, a halfword that is already
                // nonzero gives no calls, and one that becomes nonzero after the first call gives
                // one call.
                L_020700a6:
                Scheduler.Cycles += FetchCycles(0x020700a0u, 3, true);
                ctx.R0 = Word(ctx.R13 + 0x5c);
                var t_0x020700a8 = ctx.R0;
                ctx.Z = t_0x020700a8 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700d8u, true);
                    goto L_020700d8;
                }
                Scheduler.Cycles += FetchCycles(0x020700a0u, 3, true);
                ctx.R4 = ctx.R0;
                var t_0x020700aa = ctx.R0;
                var label_0x020700ac = 0x00000000u;
                var t_0x020700ae = t_0x020700aa - label_0x020700ac;
                ctx.N = (int)t_0x020700ae < 0;
                ctx.Z = t_0x020700ae == 0;
                ctx.V = (int)((t_0x020700aa ^ label_0x020700ac) & (t_0x020700aa ^ t_0x020700ae)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700c0u, true);
                    goto L_020700c0;
                }
                Scheduler.Cycles += FetchCycles(0x020700a0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700bau, true);
                goto L_020700ba;
                // Countdown body for a positive N; the event test runs on each iteration.
                L_020700b4:
                Scheduler.Cycles += FetchCycles(0x020700a0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020700b4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020700b4u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 0x020700b9u;
                Recomp.PushActiveCall(0x020700b8u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x020700b8u)) return;
                }
                L_020700b8:
                Scheduler.Cycles += FetchCycles(0x020700a0u, 1, true);
                // R4 counts down to zero, tested by Z alone, so a positive N stops after exactly N
                // calls.
                ctx.R4 = ctx.R4 - 1u;
                L_020700ba:
                Scheduler.Cycles += FetchCycles(0x020700a0u, 2, true);
                var t_0x020700ba = ctx.R4;
                var label_0x020700bc = 0x00000000u;
                var t_0x020700be = t_0x020700ba - label_0x020700bc;
                ctx.N = (int)t_0x020700be < 0;
                ctx.Z = t_0x020700be == 0;
                ctx.C = t_0x020700ba >= label_0x020700bc;
                ctx.V = (int)((t_0x020700ba ^ label_0x020700bc) & (t_0x020700ba ^ t_0x020700be)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700b4u, true);
                    goto L_020700b4;
                }
                Scheduler.Cycles += FetchCycles(0x020700a0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                goto L_020700f4;
                // Reached from the test above only with a negative N, where N differs from V, so
                // control goes on to the counting-up loop at L_020700ca.
                L_020700c0:
                Scheduler.Cycles += FetchCycles(0x020700c0u, 1, true);
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                    goto L_020700f4;
                }
                Scheduler.Cycles += FetchCycles(0x020700c0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700cau, true);
                goto L_020700ca;
                L_020700c4:
                Scheduler.Cycles += FetchCycles(0x020700c0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020700c4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020700c4u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 0x020700c9u;
                Recomp.PushActiveCall(0x020700c8u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x020700c8u)) return;
                }
                L_020700c8:
                Scheduler.Cycles += FetchCycles(0x020700c0u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
                // R4 counts up toward zero from a negative N, so the loop ends after -N calls
                // unless the halfword check ends it first.
                L_020700ca:
                Scheduler.Cycles += FetchCycles(0x020700c0u, 2, true);
                var t_0x020700ca = ctx.R4;
                ctx.Z = t_0x020700ca == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                    goto L_020700f4;
                }
                Scheduler.Cycles += FetchCycles(0x020700c0u, 4, true);
                Scheduler.Cycles += ReadWordCycles(0x02070144u);
                // A nonzero halfword at 0x0212919a ends the wait early; a zero one leads to
                // another FUN_020249A8 call.
                ctx.R0 = 0x0212919au;
                ctx.R0 = Halfword(ctx.R0);
                var t_0x020700d0 = ctx.R0;
                var label_0x020700d2 = 0x00000000u;
                var t_0x020700d4 = t_0x020700d0 - label_0x020700d2;
                ctx.N = (int)t_0x020700d4 < 0;
                ctx.Z = t_0x020700d4 == 0;
                ctx.C = t_0x020700d0 >= label_0x020700d2;
                ctx.V = (int)((t_0x020700d0 ^ label_0x020700d2) & (t_0x020700d0 ^ t_0x020700d4)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700c4u, true);
                    goto L_020700c4;
                }
                Scheduler.Cycles += FetchCycles(0x020700c0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                goto L_020700f4;
                // With a zero fourth argument and a nonzero R5, the flag at sp+0x2c is set, so the
                // next pass starts with the reset step. If the second stack argument is also zero,
                // the object routine at table offset 0xc is called with R1 = 0.
                L_020700d8:
                Scheduler.Cycles += FetchCycles(0x020700c0u, 2, true);
                var t_0x020700d8 = ctx.R5;
                ctx.Z = t_0x020700d8 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                    goto L_020700f4;
                }
                Scheduler.Cycles += FetchCycles(0x020700c0u, 2, true) + FetchCycles(0x020700e0u, 2, true);
                ctx.R0 = 0x00000001u;
                Write32(ctx.R13 + 0x2c, ctx.R0);
                var t_0x020700de = ctx.R7;
                var label_0x020700e0 = 0x00000000u;
                var t_0x020700e2 = t_0x020700de - label_0x020700e0;
                ctx.Z = t_0x020700e2 == 0;
                ctx.C = t_0x020700de >= label_0x020700e0;
                ctx.V = (int)((t_0x020700de ^ label_0x020700e0) & (t_0x020700de ^ t_0x020700e2)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700f4u, true);
                    goto L_020700f4;
                }
                Scheduler.Cycles += FetchCycles(0x020700e0u, 6, true);
                ctx.R0 = Word(ctx.R13 + 0x30);
                ctx.R1 = 0x00000000u;
                ctx.R2 = Word(ctx.R0);
                var t_0x020700e6 = 0x00000000u;
                ctx.N = (int)t_0x020700e6 < 0;
                ctx.Z = t_0x020700e6 == 0;
                ctx.R4 = t_0x020700e6;
                ctx.R2 = Word(ctx.R2 + 0xc);
                var t_0x020700ec = ctx.R2;
                ctx.R14 = 0x020700f1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_0x020700ec, (t_0x020700ec & 1) != 0);
                ctx.R14 = 0x020700f1u;
                Recomp.LookupFunc(t_0x020700ec)(ctx);
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x020700f0u)) return;
                }
                // R4 was set to 0 before the indirect call and is stored to the counter at
                // 0x0219e278 after it.
                L_020700f0:
                Scheduler.Cycles += FetchCycles(0x020700e0u, 2, true);
                Scheduler.Cycles += ReadWordCycles(0x02070138u);
                ctx.R0 = 0x0219e278u;
                Write32(ctx.R0, ctx.R4);
                // A nonzero R5 from the latest FUN_0206F4FC call runs another pass; a zero R5
                // moves on to the closing steps.
                L_020700f4:
                Scheduler.Cycles += FetchCycles(0x020700e0u, 2, true);
                var t_0x020700f4 = ctx.R5;
                var label_0x020700f6 = 0x00000000u;
                var t_0x020700f8 = t_0x020700f4 - label_0x020700f6;
                ctx.Z = t_0x020700f8 == 0;
                ctx.C = t_0x020700f4 >= label_0x020700f6;
                ctx.V = (int)((t_0x020700f4 ^ label_0x020700f6) & (t_0x020700f4 ^ t_0x020700f8)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020700fau, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020700e0u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ff52u, true);
                    goto L_0206ff52;
                }
                // The closing steps depend on the incoming R2 (sp+0xc) and R3 (sp+0x10). A nonzero
                // R2 makes the indirect call through table offset 0xc of the object at word +0x14
                // of the structure at word +0x24 of 0x02121cf4, with R1 = 0, and then
                // FUN_0205C15C(0, 0, 0). Otherwise a nonzero R3 makes only the same indirect call,
                // and if both are zero neither runs.
                L_020700fa:
                Scheduler.Cycles += FetchCycles(0x020700e0u, 3, true);
                ctx.R0 = Word(ctx.R13 + 0xc);
                var t_0x020700fa = ctx.R0;
                var label_0x020700fc = 0x00000000u;
                var t_0x020700fe = t_0x020700fa - label_0x020700fc;
                ctx.Z = t_0x020700fe == 0;
                ctx.C = t_0x020700fa >= label_0x020700fc;
                ctx.V = (int)((t_0x020700fa ^ label_0x020700fc) & (t_0x020700fa ^ t_0x020700fe)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207011au, true);
                    goto L_0207011a;
                }
                Scheduler.Cycles += FetchCycles(0x02070100u, 7, true);
                Scheduler.Cycles += ReadWordCycles(0x0207013cu);
                ctx.R0 = 0x02121cf4u;
                var t_0x02070102 = 0x00000000u;
                ctx.N = (int)t_0x02070102 < 0;
                ctx.Z = t_0x02070102 == 0;
                ctx.R1 = t_0x02070102;
                ctx.R0 = Word(ctx.R0 + 0x24);
                ctx.R0 = Word(ctx.R0 + 0x14);
                ctx.R2 = Word(ctx.R0);
                ctx.R2 = Word(ctx.R2 + 0xc);
                var t_0x0207010c = ctx.R2;
                ctx.R14 = 0x0207010fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_0x0207010c, (t_0x0207010c & 1) != 0);
                ctx.R14 = 0x0207010fu;
                Recomp.LookupFunc(t_0x0207010c)(ctx);
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x0207010eu)) return;
                }
                // FUN_0205C15C is called with R0, R1 and R2 all zero; this follows the indirect
                // call only on the R2 path.
                L_0207010e:
                Scheduler.Cycles += FetchCycles(0x02070100u, 5, true);
                ctx.R0 = 0x00000000u;
                ctx.R1 = 0x00000000u;
                var t_0x02070114 = 0x00000000u;
                ctx.N = (int)t_0x02070114 < 0;
                ctx.Z = t_0x02070114 == 0;
                ctx.R2 = t_0x02070114;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c15cu, true);
                ctx.R14 = 0x02070119u;
                Recomp.PushActiveCall(0x02070118u);
                Funcs.FUN_0205C15C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x02070118u)) return;
                }
                L_02070118:
                Scheduler.Cycles += FetchCycles(0x02070100u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207012eu, true);
                goto L_0207012e;
                // The R3 path re-reads the object through 0x02121cf4 in the same way as the R2
                // path.
                L_0207011a:
                Scheduler.Cycles += FetchCycles(0x02070100u, 3, true);
                ctx.R0 = Word(ctx.R13 + 0x10);
                var t_0x0207011a = ctx.R0;
                var label_0x0207011c = 0x00000000u;
                var t_0x0207011e = t_0x0207011a - label_0x0207011c;
                ctx.Z = t_0x0207011e == 0;
                ctx.C = t_0x0207011a >= label_0x0207011c;
                ctx.V = (int)((t_0x0207011a ^ label_0x0207011c) & (t_0x0207011a ^ t_0x0207011e)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207012eu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02070120u, 7, true);
                    Scheduler.Cycles += ReadWordCycles(0x0207013cu);
                    ctx.R0 = 0x02121cf4u;
                    var t_0x02070120 = 0x00000000u;
                    ctx.N = (int)t_0x02070120 < 0;
                    ctx.Z = t_0x02070120 == 0;
                    ctx.R1 = t_0x02070120;
                    ctx.R0 = Word(ctx.R0 + 0x24);
                    ctx.R0 = Word(ctx.R0 + 0x14);
                    ctx.R2 = Word(ctx.R0);
                    ctx.R2 = Word(ctx.R2 + 0xc);
                    var t_0x0207012c = ctx.R2;
                    ctx.R14 = 0x0207012fu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_0x0207012c, (t_0x0207012c & 1) != 0);
                    ctx.R14 = 0x0207012fu;
                    Recomp.LookupFunc(t_0x0207012c)(ctx);
                    if (Recomp.IsUnwinding) {
                        if (!Recomp.TryResumeAt(0x0207012eu)) return;
                    }
                }
                // FUN_02026CE8 receives R6, the pointer from FUN_02026998, on each path that
                // reaches this point.
                L_0207012e:
                Scheduler.Cycles += FetchCycles(0x02070120u, 3, true);
                var t_0x0207012e = ctx.R6;
                var t_0x02070130 = 0x00000000u;
                var t_0x02070132 = t_0x0207012e + t_0x02070130;
                ctx.N = (int)t_0x02070132 < 0;
                ctx.Z = t_0x02070132 == 0;
                ctx.C = t_0x02070132 < t_0x0207012e;
                ctx.V = (int)((t_0x0207012e ^ t_0x02070132) & (t_0x02070130 ^ t_0x02070132)) < 0;
                ctx.R0 = t_0x02070132;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                ctx.R14 = 0x02070135u;
                Recomp.PushActiveCall(0x02070134u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x02070134u)) return;
                }
                // Epilogue: the 0x38 bytes of locals are dropped, then R3–R7 and the saved return
                // address are reloaded from the six words in push order, and R13 ends at its value
                // on entry.
                L_02070134:
                Scheduler.Cycles += 1L + FetchCycles(0x02070120u, 2, true);
                ctx.R13 = ctx.R13 + 0x38;
                var t_0x02070136 = ctx.R13;
                var t_0x02070138 = t_0x02070136;
                ctx.R3 = Read32(t_0x02070138);
                ctx.R4 = Read32(t_0x02070138 + 0x4);
                ctx.R5 = Read32(t_0x02070138 + 0x8);
                ctx.R6 = Read32(t_0x02070138 + 0x0c);
                ctx.R7 = Read32(t_0x02070138 + 0x10);
                var t_0x0207013a = Read32(t_0x02070138 + 0x14);
                // As with the push, the saving for six sequential accesses is taken off the cycle
                // count, and the branch cost for the popped address is added.
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(t_0x02070138, 6, false);
                ctx.R13 = t_0x02070136 + 0x18;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t_0x0207013a, (t_0x0207013a & 1) != 0);
                // A plain return is a popped address equal, apart from bit 0, to the R14 seen on
                // entry; it skips straight to the CPSR update. Any other address is handled as a
                // jump.
                if ((t_0x0207013a & ~1u) != savedThumb_0206FEC0)
                {
                    var target_0x0207013a = t_0x0207013a & ~1u;
                    // A popped address that matches a label in this routine continues at that
                    // label with the registers as they are now.
                    switch (target_0x0207013a)
                    {
                        case 0x0206fef8u: goto L_0206fef8;
                        case 0x0206ff04u: goto L_0206ff04;
                        case 0x0206ff18u: goto L_0206ff18;
                        case 0x0206ff44u: goto L_0206ff44;
                        case 0x0206ff52u: goto L_0206ff52;
                        case 0x0206ff7cu: goto L_0206ff7c;
                        case 0x0206ffa4u: goto L_0206ffa4;
                        case 0x0206ffaau: goto L_0206ffaa;
                        case 0x0206ffb2u: goto L_0206ffb2;
                        case 0x0206ffc8u: goto L_0206ffc8;
                        case 0x0206ffd0u: goto L_0206ffd0;
                        case 0x0206ffdcu: goto L_0206ffdc;
                        case 0x0206ffe2u: goto L_0206ffe2;
                        case 0x0206ffecu: goto L_0206ffec;
                        case 0x0207000au: goto L_0207000a;
                        case 0x0207002eu: goto L_0207002e;
                        case 0x0207003cu: goto L_0207003c;
                        case 0x02070042u: goto L_02070042;
                        case 0x02070064u: goto L_02070064;
                        case 0x0207006au: goto L_0207006a;
                        case 0x0207006cu: goto L_0207006c;
                        case 0x02070070u: goto L_02070070;
                        case 0x0207007au: goto L_0207007a;
                        case 0x0207007eu: goto L_0207007e;
                        case 0x0207009eu: goto L_0207009e;
                        case 0x020700a6u: goto L_020700a6;
                        case 0x020700b4u: goto L_020700b4;
                        case 0x020700bau: goto L_020700ba;
                        case 0x020700c0u: goto L_020700c0;
                        case 0x020700c4u: goto L_020700c4;
                        case 0x020700cau: goto L_020700ca;
                        case 0x020700d8u: goto L_020700d8;
                        case 0x020700f0u: goto L_020700f0;
                        case 0x020700f4u: goto L_020700f4;
                        case 0x020700fau: goto L_020700fa;
                        case 0x0207010eu: goto L_0207010e;
                        case 0x0207011au: goto L_0207011a;
                        case 0x0207012eu: goto L_0207012e;
                    }
                    // An address inside the routine's range that is not a label throws JumpError.
                    // The unsigned subtraction also sends lower addresses out of range: 0x02070136
                    // gives 0x274, below 0x286, and throws, while 0x0206fec0 wraps to 0xFFFFFFFE
                    // and goes on to IndirectJump.
                    if (target_0x0207013a - 0x0206fec2u < 0x286u)
                        throw Recomp.JumpError("FUN_0206FEC0", 0x02070136u, t_0x0207013a);
                    // Any other target goes through IndirectJump, and TailJump is then given the
                    // R14 read before that jump and the return address saved at entry.
                    var savedLr_0x0207013a = ctx.R14;
                    Recomp.IndirectJump(ctx, t_0x0207013a);
                    Recomp.TailJump(ctx, savedLr_0x0207013a, savedThumb_0206FEC0);
                }
                // Bit 5 (0x20) of CPSR is the Thumb state bit. It is taken here from bit 0 of the
                // return address, and all other CPSR bits are kept.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((t_0x0207013a & 1u) << 5), 0xFF);
            }

        }

    }
}
#pragma warning restore CS0649
#pragma warning restore CS0169
