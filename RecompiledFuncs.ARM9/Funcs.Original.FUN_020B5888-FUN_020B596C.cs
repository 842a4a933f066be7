/*
 * Five methods each run a fixed sequence of guest CPU steps against the shared RecompContext
 * registers and emulated Memory. Each step adds fetch, literal-read and jump costs to
 * Scheduler.Cycles, and control passes to Recomp.HandleEvents once Cycles reaches NextEvent. The
 * methods with a stack frame push callee registers and the link register, do their work, then pop
 * the saved return address and compare it with the link register seen at entry. A match is a
 * normal return, a known label inside the method is jumped to, and any other address goes through
 * IndirectJump and TailJump. Calls to other guest functions are bracketed by
 * PushActiveCall/PopActiveCall, and the TakePendingResume checks let an unwinding chain re-enter a
 * method just after one of those calls. FUN_020B5888 and FUN_020B5920 stamp a constant into an
 * object's first word and zero pointer fields after passing them to a callee, while FUN_020B58B4
 * counts down six halfword counters that stop at zero.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes an object pointer in R0 and writes 0x210B91C to its first word. If the word at
            /// +0x18 is nonzero, it passes that word to FUN_020B5720 and then zeroes the field. It
            /// then calls FUN_020250AC and FUN_0205799C with the object in R0, and returns the
            /// object pointer in R0.
            /// </summary>
            public static void FUN_020B5888(RecompContext ctx) {
                Recomp.NoteEntry(0x20B5888);
                // The entry return address with bit 0 cleared; the exit path compares the popped
                // LR against it to tell a normal return from any other jump.
                uint blRet = ctx.R14 & ~1u;
                // During a resume, execution jumps straight to the label after the call that was
                // active when unwinding began, so the prologue, the stack push and the cycle
                // charge below are skipped.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20B589A)) goto resume_0x20B589A;
                    if (Recomp.TakePendingResume(0x20B589E)) goto loop_0x20B589E;
                    if (Recomp.TakePendingResume(0x20B58A4)) goto resume_0x20B58A4;
                    if (Recomp.TakePendingResume(0x20B58AA)) goto resume_0x20B58AA;
                }
                // The block's fetch cost is added before the event check, so HandleEvents sees a
                // cycle count that already includes this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5880, 7, true); // fetch 0x20B5880, n=7, s=true
                Recomp.NoteBlock(ctx, 0x20B5888);
                // Pending events are serviced before any register or memory of this method is
                // changed.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B5888);
                {
                    // Pushes R4 at sp-8 and LR at sp-4, the same layout the exit pops from sp+0
                    // and sp+4; SequentialSaving is subtracted from Cycles for the two sequential
                    // stores.
                    uint sp = ctx.R13;
                    uint addr = sp - 0x8u;
                    Memory.Write32(addr + 0x0u, ctx.R4); // store32 R4 @ sp-0x8
                    Memory.Write32(addr + 0x4u, ctx.R14); // store32 R14 @ sp-0x4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 0x8u; // addi
                }
                // R4 keeps the object pointer for the whole method, because R0 is overwritten by
                // the constant, the field load and each callee.
                ctx.R4 = ctx.R0; // move
                // Charges the literal-pool read at 0x20B58B0 that supplies the constant loaded
                // next.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B58B0);
                ctx.R0 = 0x210B91Cu; // lui
                Memory.Write32(ctx.R4 + 0x0u, ctx.R0); // store32 R0 @ R4
                // Loads.Word reads the pointer-sized field at +0x18, which decides whether
                // FUN_020B5720 is called.
                ctx.R0 = Loads.Word(ctx.R4 + 0x18u); // load32fp R0 @ R4+0x18
                {
                    // This is a compare with zero: C always ends true and V always false, because
                    // a - 0 = a. Only Z is used, by the branch below.
                    uint a = ctx.R0;
                    uint b = 0u; // addi2
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                // A zero field skips both the call and the clearing store and goes straight to the
                // FUN_020250AC call.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B589E, true);
                    goto loop_0x20B589E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5880, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5720, true);
                // R14 gets the return address with bit 0 set (0x20B589B), the Thumb-state form,
                // while PushActiveCall records the even address 0x20B589A used as the resume
                // label.
                ctx.R14 = 0x20B589Bu; // lui
                Recomp.PushActiveCall(0x20B589A); // ret lands at 0x20B589A
                Funcs.FUN_020B5720(ctx); // bl 0x20B5720
                Recomp.PopActiveCall();
                // If the callee started unwinding and this frame is not the resume target, the
                // method returns at once and runs none of its remaining steps.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B589A)) return;
            resume_0x20B589A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5880, 2, true);
                ctx.R0 = 0u; // lui
                // Zeroing +0x18 after the call means that a later run of this method on the same
                // object takes the Z branch and does not call FUN_020B5720 with the same value
                // again.
                Memory.Write32(ctx.R4 + 0x18u, ctx.R0); // store32 R0 @ R4+0x18
            loop_0x20B589E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5880, 1, true) + CPUTiming.FetchCycles(0x20B58A0, 2, true);
                {
                    // Adding 0 to R4 copies the object pointer into R0 for the call; C and V
                    // always end false here, while N and Z reflect the pointer value.
                    uint a = ctx.R4;
                    uint b = 0u; // addi
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20250AC, true);
                ctx.R14 = 0x20B58A5u; // lui
                Recomp.PushActiveCall(0x20B58A4); // ret lands at 0x20B58A4
                Funcs.FUN_020250AC(ctx); // bl 0x20250AC
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B58A4)) return;
            resume_0x20B58A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58A0, 3, true);
                {
                    // R0 is loaded again from R4 before the second call, since R0 is not relied on
                    // after FUN_020250AC returns.
                    uint a = ctx.R4;
                    uint b = 0u; // loadstoreaddr
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
                ctx.R14 = 0x20B58ABu; // lui
                Recomp.PushActiveCall(0x20B58AA); // ret lands at 0x20B58AA
                Funcs.FUN_0205799C(ctx); // bl 0x205799C
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B58AA)) return;
            resume_0x20B58AA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B58A0, 2, true);
                {
                    // Puts the object pointer back in R0 as the return value; the flags come from
                    // adding 0, as before.
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                {
                    // Pops R4 and the saved LR from the frame built at entry and moves SP back up
                    // by 8.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R4 = Memory.Read32(addr + 0x0u); // load32 R4 @ sp+0x0
                    uint lr = Memory.Read32(addr + 0x4u); // load32 LR @ sp+0x4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 0x8u; // addi
                    // Bit 0 of the popped address selects Thumb timing for the jump cost.
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                    // A popped LR equal to the entry LR is a normal return. Only the CPSR Thumb
                    // bit (0x20) is rewritten, taken from bit 0 of the popped return address.
                    if ((lr & ~1u) == blRet)
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1u) << 5), 0xFF); // move
                    else if ((lr & ~1u) == 0x20B589Eu)
                        goto loop_0x20B589E;
                    else if ((lr & ~1u) >= 0x20B588Au && (lr & ~1u) <= 0x20B58B3u)
                        throw Recomp.JumpError("FUN_020B5888", 0x20B58ACu, lr);
                    else {
                        // Reached when the popped address differs from blRet and 0x20B589E, and
                        // lies outside 0x20B588A–0x20B58B3, where JumpError is thrown instead. R14
                        // is read before IndirectJump and passed to TailJump together with blRet.
                        uint lr_blInner = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, lr_blInner, blRet);
                    }
                }
            }
            /// <summary>
            /// Saves R3 and LR, passes the word at +0x18 of the object in R0 to FUN_020B4E58, and
            /// then decrements six halfword counters, each only when it is nonzero. The counters
            /// are handled in the order 0x219F8FC, 0x219F904, 0x219F908, 0x219F900, 0x219F90C,
            /// 0x219F910, and the method returns 1 in R0.
            /// </summary>
            public static void FUN_020B58B4(RecompContext ctx) {
                Recomp.NoteEntry(0x20B58B4);
                uint blRet = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    // Besides the call return point, every skip label and the final label are
                    // resume targets, so an unwind can re-enter between any two counter updates.
                    if (Recomp.TakePendingResume(0x20B58BC)) goto resume_0x20B58BC;
                    if (Recomp.TakePendingResume(0x20B58C8)) goto skip_0x20B58C8;
                    if (Recomp.TakePendingResume(0x20B58D4)) goto skip_0x20B58D4;
                    if (Recomp.TakePendingResume(0x20B58E0)) goto skip_0x20B58E0;
                    if (Recomp.TakePendingResume(0x20B58EC)) goto skip_0x20B58EC;
                    if (Recomp.TakePendingResume(0x20B58F8)) goto skip_0x20B58F8;
                    if (Recomp.TakePendingResume(0x20B5904)) goto loop_0x20B5904;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58A0, 4, true); // fetch 0x20B58A0, n=4, s=true
                Recomp.NoteBlock(ctx, 0x20B58B4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B58B4);
                {
                    uint sp = ctx.R13;
                    uint addr = sp - 0x8u;
                    Memory.Write32(addr + 0x0u, ctx.R3); // store32 R3 @ sp-0x8
                    Memory.Write32(addr + 0x4u, ctx.R14); // store32 R14 @ sp-0x4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 0x8u; // addi
                }
                // R0 is replaced by the field value and the object pointer is not kept anywhere,
                // so nothing after the call uses the object.
                ctx.R0 = Loads.Word(ctx.R0 + 0x18u); // load32fp R0 @ R0+0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B4E58, true);
                ctx.R14 = 0x20B58BDu; // lui
                Recomp.PushActiveCall(0x20B58BC); // ret lands at 0x20B58BC
                Funcs.FUN_020B4E58(ctx); // bl 0x20B4E58
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B58BC)) return;
            resume_0x20B58BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58A0, 2, true) + CPUTiming.FetchCycles(0x20B58C0, 2, true);
                // Charges the literal read that yields the first counter address.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B5908);
                ctx.R0 = 0x219F8FCu; // lui
                // Loads.Halfword zero-extends the 16-bit counter into R1.
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    // Only Z is computed; no later step reads N, C or V before they are set again.
                    uint r = ctx.R1;
                    ctx.Z = r == 0u;
                }
                // A zero counter is left as is, so counters stop at 0 rather than wrapping to
                // 0xFFFF. For example, a value of 1 is stored as 0, and the next call sees 0 and
                // skips the store.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B58C8, true);
                    goto skip_0x20B58C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58C0, 2, true);
                // R1 is known to be nonzero here, so the uint subtraction cannot wrap, and the
                // (ushort) cast keeps the 16-bit store exact.
                ctx.R1 = ctx.R1 - 0x1u; // addi
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            skip_0x20B58C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58C0, 4, true);
                // The second counter uses the same test-and-decrement steps at 0x219F904.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B590C);
                ctx.R0 = 0x219F904u; // lui
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    uint r = ctx.R1;
                    ctx.Z = r == 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B58D4, true);
                    goto skip_0x20B58D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58C0, 2, true);
                ctx.R1 = ctx.R1 - 0x1u; // addi
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            skip_0x20B58D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58C0, 4, true);
                // The third counter, at 0x219F908, uses the same steps.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B5910);
                ctx.R0 = 0x219F908u; // lui
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    uint r = ctx.R1;
                    ctx.Z = r == 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B58E0, true);
                    goto skip_0x20B58E0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58C0, 2, true);
                ctx.R1 = ctx.R1 - 0x1u; // addi
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            skip_0x20B58E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B5914);
                // Although 0x219F900 lies between the first two addresses, it is the fourth
                // counter handled.
                ctx.R0 = 0x219F900u; // lui
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    uint r = ctx.R1;
                    ctx.Z = r == 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B58EC, true);
                    goto skip_0x20B58EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58E0, 2, true);
                ctx.R1 = ctx.R1 - 0x1u; // addi
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            skip_0x20B58EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B5918);
                // The fifth counter, at 0x219F90C, uses the same steps.
                ctx.R0 = 0x219F90Cu; // lui
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    uint r = ctx.R1;
                    ctx.Z = r == 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B58F8, true);
                    goto skip_0x20B58F8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58E0, 2, true);
                ctx.R1 = ctx.R1 - 0x1u; // addi
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            skip_0x20B58F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B58E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B591C);
                ctx.R0 = 0x219F910u; // lui
                ctx.R1 = Loads.Halfword(ctx.R0); // load16unsigned R1 @ R0
                {
                    // The sixth counter uses a full compare with zero, which also sets C true and
                    // V false; only Z decides the branch.
                    uint a = ctx.R1;
                    uint b = 0u; // addi
                    uint r = a - b;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5904, true);
                    goto loop_0x20B5904;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5900, 2, true);
                {
                    // This decrement updates C and V, but N and Z keep the compare's results. For
                    // example, a counter of 5 gives r = 4, C true and V false.
                    uint a = ctx.R1;
                    uint b = 0x1u; // addi
                    uint r = a - b;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                    ctx.R1 = r;
                }
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // store16 R1 @ R0
            loop_0x20B5904:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B5900, 2, true);
                // The return value is 1. The movs clears N and Z, while C and V keep whatever the
                // last counter step left.
                ctx.R0 = 0x1u; // movs
                {
                    uint r = ctx.R0;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                }
                {
                    // Restores R3 to its entry value and pops the saved LR, releasing the 8-byte
                    // frame.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr + 0x0u); // load32 R3 @ sp+0x0
                    uint lr = Memory.Read32(addr + 0x4u); // load32 LR @ sp+0x4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 0x8u; // addi
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                    // A popped address equal to one of the six labels re-enters the counter chain
                    // at that point, and any other address in 0x20B58B6–0x20B591F throws
                    // JumpError.
                    if ((lr & ~1u) == blRet)
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1u) << 5), 0xFF); // move
                    else if ((lr & ~1u) == 0x20B58C8u)
                        goto skip_0x20B58C8;
                    else if ((lr & ~1u) == 0x20B58D4u)
                        goto skip_0x20B58D4;
                    else if ((lr & ~1u) == 0x20B58E0u)
                        goto skip_0x20B58E0;
                    else if ((lr & ~1u) == 0x20B58ECu)
                        goto skip_0x20B58EC;
                    else if ((lr & ~1u) == 0x20B58F8u)
                        goto skip_0x20B58F8;
                    else if ((lr & ~1u) == 0x20B5904u)
                        goto loop_0x20B5904;
                    else if ((lr & ~1u) >= 0x20B58B6u && (lr & ~1u) <= 0x20B591Fu)
                        throw Recomp.JumpError("FUN_020B58B4", 0x20B5906u, lr);
                    else {
                        // The address lies outside this method, so the jump is made through
                        // IndirectJump, and TailJump receives R14 and blRet.
                        uint lr_blInner = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, lr_blInner, blRet);
                    }
                }
            }
            /// <summary>
            /// Takes an object pointer in R0, keeps it in R5, and writes 0x210B8E4 to its first
            /// word. For each of the words at +0x4, +0xC, +0x14, +0x1C and +0x84 that is nonzero,
            /// it calls FUN_020B5680 with that word and then zeroes it. It finally calls
            /// FUN_0205799C with the object and returns the object in R0.
            /// </summary>
            public static void FUN_020B5920(RecompContext ctx) {
                Recomp.NoteEntry(0x20B5920);
                uint blRet = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20B592C)) goto loop_0x20B592C;
                    if (Recomp.TakePendingResume(0x20B593A)) goto resume_0x20B593A;
                    if (Recomp.TakePendingResume(0x20B593C)) goto skip_0x20B593C;
                    if (Recomp.TakePendingResume(0x20B5950)) goto resume_0x20B5950;
                    if (Recomp.TakePendingResume(0x20B5958)) goto skip_0x20B5958;
                    if (Recomp.TakePendingResume(0x20B595E)) goto resume_0x20B595E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5920, 6, true); // fetch 0x20B5920, n=6, s=true
                Recomp.NoteBlock(ctx, 0x20B5920);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B5920);
                {
                    // Pushes R3–R7 and LR as a 24-byte frame, in ascending address order, because
                    // R4–R7 carry the loop state across calls.
                    uint sp = ctx.R13;
                    uint addr = sp - 0x18u;
                    Memory.Write32(addr + 0x0u, ctx.R3); // store32 R3 @ sp-0x18
                    Memory.Write32(addr + 0x4u, ctx.R4); // store32 R4 @ sp-0x14
                    Memory.Write32(addr + 0x8u, ctx.R5); // store32 R5 @ sp-0x10
                    Memory.Write32(addr + 0xCu, ctx.R6); // store32 R6 @ sp-0xc
                    Memory.Write32(addr + 0x10u, ctx.R7); // store32 R7 @ sp-0x8
                    Memory.Write32(addr + 0x14u, ctx.R14); // store32 R14 @ sp-0x4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                    ctx.R13 = sp - 0x18u; // addi
                }
                ctx.R5 = ctx.R0; // move
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B5964);
                ctx.R0 = 0x210B8E4u; // lui
                // R4 is the loop index starting at 0, and R7 holds the 0 later stored into each
                // processed slot.
                ctx.R4 = 0u; // movs
                Memory.Write32(ctx.R5 + 0x0u, ctx.R0); // store32 R0 @ R5
                ctx.R7 = ctx.R4; // move
            loop_0x20B592C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5920, 5, true);
                // The loop head is its own block, so cycles are noted and events are serviced once
                // per iteration.
                Recomp.NoteBlock(ctx, 0x20B592C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B592C);
                // Entries are 8 bytes apart and the checked word is at +4 within each. For
                // example, R4 = 2 gives R0 = 16 and R6 = R5 + 16, so the field at R5 + 0x14 is
                // read.
                ctx.R0 = ctx.R4 << 3; // lsli
                ctx.R6 = ctx.R5 + ctx.R0; // add_reg
                // The field value stays in R0 and is the argument to FUN_020B5680.
                ctx.R0 = Loads.Word(ctx.R6 + 0x4u); // load32fp R0 @ R6+0x4
                {
                    uint a = ctx.R0;
                    uint b = 0u; // addi
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B593C, true);
                    goto skip_0x20B593C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5920, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5680, true);
                ctx.R14 = 0x20B593Bu; // lui
                Recomp.PushActiveCall(0x20B593A); // ret lands at 0x20B593A
                Funcs.FUN_020B5680(ctx); // bl 0x20B5680
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B593A)) return;
            resume_0x20B593A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5920, 1, true);
                // Stores R7, set to 0 before the loop, into the slot addressed through R6 once the
                // call returns.
                Memory.Write32(ctx.R6 + 0x4u, ctx.R7); // store32 R7 @ R6+0x4
            skip_0x20B593C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5920, 2, true) + CPUTiming.FetchCycles(0x20B5940, 1, true);
                ctx.R4 = ctx.R4 + 0x1u; // addi
                {
                    // Compares the index with 4, computing only N and V for a signed less-than (N
                    // != V). R4 runs from 0 to 3; when R4 reaches 4, r = 0, so N and V are both
                    // false and the loop ends.
                    uint a = ctx.R4;
                    uint b = 0x4u; // cmpi
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B592C, true);
                    goto loop_0x20B592C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5940, 5, true);
                // The word at +0x84 gets the same check, call and clear as the four loop slots.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x84u;
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint a = ctx.R0;
                    uint b = 0u; // addi
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5958, true);
                    goto skip_0x20B5958;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5940, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5680, true);
                ctx.R14 = 0x20B5951u; // lui_addi
                Recomp.PushActiveCall(0x20B5950); // ret lands at 0x20B5950
                Funcs.FUN_020B5680(ctx); // bl 0x20B5680
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B5950)) return;
            resume_0x20B5950:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5940, 4, true);
                // R0 is rebuilt from R5, because the callee's result occupies R0, and a 0 in R1 is
                // written to +0x84.
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u; // movs
                ctx.R0 = ctx.R0 + 0x84u;
                Memory.Write32(ctx.R0, ctx.R1);
            skip_0x20B5958:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5940, 3, true);
                {
                    // Adding 0 to R5 moves the object pointer into R0 as the argument for
                    // FUN_0205799C.
                    uint a = ctx.R5;
                    uint b = 0u; // loadstoreaddr
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
                ctx.R14 = 0x20B595Fu; // lui_addi
                Recomp.PushActiveCall(0x20B595E); // ret lands at 0x20B595E
                Funcs.FUN_0205799C(ctx); // bl 0x205799C
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B595E)) return;
            resume_0x20B595E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B5940, 1, true) + CPUTiming.FetchCycles(0x20B5960, 1, true);
                {
                    // Returns the object pointer in R0.
                    uint a = ctx.R5;
                    uint b = 0u;
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                {
                    // Pops R3–R7 in the same order they were pushed, then the saved LR, and moves
                    // SP up by 0x18.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr + 0x0u); // load32 R3 @ sp+0x0
                    ctx.R4 = Memory.Read32(addr + 0x4u); // load32 R4 @ sp+0x4
                    ctx.R5 = Memory.Read32(addr + 0x8u); // load32 R5 @ sp+0x8
                    ctx.R6 = Memory.Read32(addr + 0xCu); // load32 R6 @ sp+0xc
                    ctx.R7 = Memory.Read32(addr + 0x10u); // load32 R7 @ sp+0x10
                    uint lr = Memory.Read32(addr + 0x14u); // load32 LR @ sp+0x14
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = sp + 0x18u; // addi
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                    // Popped addresses equal to the loop head or to either skip label go back to
                    // that label, and other addresses in 0x20B5922–0x20B5967 throw JumpError.
                    if ((lr & ~1u) == blRet)
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1u) << 5), 0xFF); // move
                    else if ((lr & ~1u) == 0x20B592Cu)
                        goto loop_0x20B592C;
                    else if ((lr & ~1u) == 0x20B593Cu)
                        goto skip_0x20B593C;
                    else if ((lr & ~1u) == 0x20B5958u)
                        goto skip_0x20B5958;
                    else if ((lr & ~1u) >= 0x20B5922u && (lr & ~1u) <= 0x20B5967u)
                        throw Recomp.JumpError("FUN_020B5920", 0x20B5960u, lr);
                    else {
                        // An address outside the method is handed to IndirectJump, and then to
                        // TailJump along with the R14 value read beforehand and blRet.
                        uint lr_blInner = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, lr_blInner, blRet);
                    }
                }
            }
            /// <summary>
            /// Changes no registers or memory apart from the return itself: it charges one fetch,
            /// services pending events, and returns through R14.
            /// </summary>
            public static void FUN_020B5968(RecompContext ctx) {
                Recomp.NoteEntry(0x20B5968);
                uint blRet = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5960, 1, true); // fetch 0x20B5960, n=1, s=true
                Recomp.NoteBlock(ctx, 0x20B5968);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B5968);
                {
                    // R14 is read after the event check, so a return address that no longer
                    // matches blRet falls through to IndirectJump and TailJump instead of the
                    // plain CPSR update.
                    uint by = ctx.R14; // move
                    Scheduler.Cycles += CPUTiming.JumpCycles(by, (by & 1) != 0);
                    if ((by & ~1u) == blRet)
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF); // move
                    else {
                        uint lr_blInner = ctx.R14;
                        Recomp.IndirectJump(ctx, by);
                        Recomp.TailJump(ctx, lr_blInner, blRet);
                    }
                }
            }
            /// <summary>
            /// Has the same body as FUN_020B5968 but a separate entry address: it returns through
            /// R14 and only rewrites the CPSR Thumb bit on a normal return.
            /// </summary>
            public static void FUN_020B596C(RecompContext ctx) {
                Recomp.NoteEntry(0x20B596C);
                uint blRet = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B5960, 1, true); // fetch 0x20B5960, n=1, s=true
                Recomp.NoteBlock(ctx, 0x20B596C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B596C);
                {
                    // The jump cost uses bit 0 of R14 to choose Thumb or ARM timing, and the same
                    // bit is written into CPSR bit 0x20 when the address matches blRet.
                    uint by = ctx.R14; // move
                    Scheduler.Cycles += CPUTiming.JumpCycles(by, (by & 1) != 0);
                    if ((by & ~1u) == blRet)
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF); // move
                    else {
                        uint lr_blInner = ctx.R14;
                        Recomp.IndirectJump(ctx, by);
                        Recomp.TailJump(ctx, lr_blInner, blRet);
                    }
                }
            }
        }
    }
}
