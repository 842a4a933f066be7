/*
 * Four small Thumb routines are modelled one instruction at a time. Each works on the registers
 * and flags in a RecompContext, with stack words in Memory and cycle counts in Scheduler. The
 * first three share a shape. Each saves its first argument and calls FUN_0200ACE8 with fixed
 * values, returning any nonzero result at once. Otherwise it calls FUN_0200AB88 with a
 * routine-specific constant and the saved argument, then FUN_0200ABE0 with that constant and zero,
 * and returns that call's nonzero result or a fallback value. The fourth clears R3 and forwards
 * everything to FUN_0200B430. Each call is bracketed by PushActiveCall/PopActiveCall and followed
 * by a label, so a pending resume can re-enter just after it. Each exit pops the saved return
 * address and either returns normally or hands control to IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>Original ARM code.</summary>
        public static partial class Original
        {
            /// <summary>Original ARM code for FUN_0200b3a8.</summary>
            public static void FUN_0200B3A8(RecompContext ctx)
            {
                // NoteEntry comes before the resume dispatch, so it runs on every entry, resumed
                // or not.
                Recomp.NoteEntry(0x0200B3A8u);
                // Holds the caller's return address with bit 0 cleared, so the pop at the end can
                // spot a normal return whatever the state bit; an LR of 0x02001235 gives
                // 0x02001234.
                uint ret_0 = ctx.R14 & ~1u;
                uint r0;
                uint r1;
                // A pending resume jumps straight to the matching return point or the exit label.
                // That skips the cycle charge, the event check and the push, and R13 is used as
                // the context already holds it. If no address matches, execution falls through to
                // the normal start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200B3B4u)) { goto L_0200B3B4; }
                    if (Recomp.TakePendingResume(0x0200B3C0u)) { goto L_0200B3C0; }
                    if (Recomp.TakePendingResume(0x0200B3C8u)) { goto L_0200B3C8; }
                    if (Recomp.TakePendingResume(0x0200B3CEu)) { goto L_0200B3CE; }
                }
                // The entry block's fetch cost is charged first. Scheduler events are serviced
                // only once the count reaches NextEvent, before any register or memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3A0u, 6, true);
                Recomp.NoteBlock(ctx, 0x0200B3A8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B3A8u);

                // push {r4, lr}
                {
                    // R4 goes to the lower word and LR to the word above it, which is the order
                    // the pop reads them back; R13 is lowered only after both writes.
                    uint sp = ctx.R13, addr = sp - 8u;
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4u, ctx.R14);
                    // Two consecutive words are stored, so SequentialSaving is subtracted as a
                    // credit for the sequential access.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8u;
                }

                // r4 = r0 + 00
                {
                    // Adding zero copies R0 into R4 unchanged. C and V always come out false
                    // because r0 equals ctx.R0, while N and Z are left to the moves below. For R0
                    // = 0x80000000, C is false and V is (0 & ...) >> 31, which is false.
                    r0 = ctx.R0 + 0u;
                    ctx.C = r0 < ctx.R0;
                    ctx.V = ((ctx.R0 ^ r0) & (0u ^ r0)) >> 31 != 0u;
                    ctx.R4 = r0;
                }

                // r0 = 01
                ctx.R0 = 1u;
                // r1 = 01
                r1 = 1u;
                // N and Z follow the last move, here of 1, so both are false going into the call.
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
                // The return address has bit 0 set to mark a Thumb return; the resume label below
                // is the same address with that bit cleared.
                ctx.R14 = 0x0200B3B5u;
                // The call site stays registered only while the callee runs.
                Recomp.PushActiveCall(0x0200B3B4u);
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                // If unwinding is under way and this return point is not accepted for resuming,
                // the function leaves at once without its pop, so R13 keeps its lowered value.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3B4u)) return;
            L_0200B3B4:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3A0u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                // Comparing with zero always gives C true and V false; only Z decides the branch.
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // A nonzero result from FUN_0200ACE8 stays in R0 as the return value, and both
                // later calls are skipped.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b3ceu, true);
                    goto L_0200B3CE;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3A0u, 4, true);
                // r0 = 04
                ctx.R0 = 4u;

                // r1 = r4 + 00
                {
                    // R1 receives the caller's first argument, saved in R4 at entry, while R0
                    // carries the constant 4 to FUN_0200AB88.
                    r1 = ctx.R4 + 0u;
                    ctx.N = r1 >> 31 != 0u;
                    ctx.Z = r1 == 0u;
                    ctx.C = r1 < ctx.R4;
                    ctx.V = ((ctx.R4 ^ r1) & (0u ^ r1)) >> 31 != 0u;
                    ctx.R1 = r1;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
                ctx.R14 = 0x0200B3C1u;
                Recomp.PushActiveCall(0x0200B3C0u);
                Funcs.FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3C0u)) return;
            L_0200B3C0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3C0u, 4, true);
                // r0 = 04
                ctx.R0 = 4u;
                // r1 = 00
                r1 = 0u;
                // Moving 0 leaves Z set and N clear before the call.
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
                // FUN_0200ABE0 gets the same constant 4, with R1 = 0.
                ctx.R14 = 0x0200B3C9u;
                Recomp.PushActiveCall(0x0200B3C8u);
                Funcs.FUN_0200ABE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3C8u)) return;
            L_0200B3C8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3C0u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // The overall result is FUN_0200ACE8's nonzero R0, else FUN_0200ABE0's nonzero R0,
                // else 2. For example, 0 from both calls returns 2.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b3ceu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3C0u, 1, true);
                    // r0 = 02
                    r0 = 2u;
                    // The signed cast tests bit 31, just as the shifts elsewhere do.
                    ctx.N = (int)r0 < 0;
                    ctx.Z = r0 == 0u;
                    ctx.R0 = r0;
                }

            // Both nonzero-result paths and the fall-through that loads 2 meet here, as does a
            // resume aimed at the exit.
            L_0200B3CE:
                uint pc;
                // The loop repeats only when the popped address is this label itself; the next two
                // stack words are then popped as a fresh R4 and return address.
                while (true)
                {

                    // One extra cycle is charged on top of the fetch for the pop.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200B3C0u, 1, true);
                    // pop {r4, pc}
                    {
                        uint sp = ctx.R13, addr = sp;

                        ctx.R4 = Memory.Read32(addr);
                        pc = Memory.Read32(addr + 4u);

                        // The two sequential reads get the same kind of credit as the push, but
                        // with false where the push passed true.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                        ctx.R13 = sp + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);

                        // Popping the caller's own address ends normally; any other value goes
                        // through the checks below.
                        if ((pc & ~1u) != ret_0)
                        {
                            if ((pc & ~1u) == 0x0200B3CEu) { continue; }
                            // The unchecked subtraction wraps addresses below the start, so only
                            // 0x0200B3AA to 0x0200B3CF raise JumpError. A popped 0x0200B3B4 gives
                            // 0xA and throws, while the entry 0x0200B3A8 wraps to 0xFFFFFFFE and
                            // goes to IndirectJump.
                            if (unchecked((pc & ~1u) - 0x0200B3AAu) < 38u) { throw Recomp.JumpError("FUN_0200B3A8", 0x0200B3CEu, pc); }
                            // R14 is captured before IndirectJump runs and is handed to TailJump
                            // together with ret_0.
                            var cached_ret_target = ctx.R14;
                            Recomp.IndirectJump(ctx, pc);
                            Recomp.TailJump(ctx, cached_ret_target, ret_0);
                        }
                    }
                    break;
                }

                // CPSR bit 5 (0x20, the Thumb bit) is cleared and then set from bit 0 of the return
                // address, so the state on return follows that bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }



            /// <summary>Original ARM code for FUN_0200b3d0.</summary>
            public static void FUN_0200B3D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200B3D0u);
                uint ret_0 = ctx.R14 & ~1u;
                uint r0;
                uint r1;
                // The resume targets are the three return points and the exit label, laid out as
                // in FUN_0200B3A8.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200B3DCu)) { goto L_0200B3DC; }
                    if (Recomp.TakePendingResume(0x0200B3E8u)) { goto L_0200B3E8; }
                    if (Recomp.TakePendingResume(0x0200B3F0u)) { goto L_0200B3F0; }
                    if (Recomp.TakePendingResume(0x0200B3F6u)) { goto L_0200B3F6; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3C0u, 6, true);
                Recomp.NoteBlock(ctx, 0x0200B3D0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B3D0u);

                // push {r4, lr}
                {
                    uint sp = ctx.R13, addr = sp - 8u;
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8u;
                }

                // r4 = r0 + 00
                {
                    // This is the same zero-add move as before, keeping the caller's first
                    // argument in R4 so it can be passed on after the first call.
                    r0 = ctx.R0 + 0u;
                    ctx.C = r0 < ctx.R0;
                    ctx.V = ((ctx.R0 ^ r0) & (0u ^ r0)) >> 31 != 0u;
                    ctx.R4 = r0;
                }

                // r0 = 01
                ctx.R0 = 1u;
                // r1 = 01
                r1 = 1u;
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                // The first call again gets R0 = 1 and R1 = 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
                ctx.R14 = 0x0200B3DDu;
                Recomp.PushActiveCall(0x0200B3DCu);
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3DCu)) return;
            L_0200B3DC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3C0u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // A nonzero FUN_0200ACE8 result is returned as it stands.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b3f6u, true);
                    goto L_0200B3F6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3E0u, 4, true);
                // r0 = 05
                ctx.R0 = 5u;

                // r1 = r4 + 00
                {
                    // The constant here is 5 instead of 4, paired with the saved argument.
                    r1 = ctx.R4 + 0u;
                    ctx.N = r1 >> 31 != 0u;
                    ctx.Z = r1 == 0u;
                    ctx.C = r1 < ctx.R4;
                    ctx.V = ((ctx.R4 ^ r1) & (0u ^ r1)) >> 31 != 0u;
                    ctx.R1 = r1;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
                ctx.R14 = 0x0200B3E9u;
                Recomp.PushActiveCall(0x0200B3E8u);
                Funcs.FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3E8u)) return;
            L_0200B3E8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3E0u, 4, true);
                // r0 = 05
                ctx.R0 = 5u;
                // r1 = 00
                r1 = 0u;
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
                // The return address is odd, 0x0200B3F1, like the others; its resume label is
                // 0x0200B3F0.
                ctx.R14 = 0x0200B3f1u;
                Recomp.PushActiveCall(0x0200B3F0u);
                Funcs.FUN_0200ABE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B3F0u)) return;
            L_0200B3F0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3E0u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // The same rule applies: a nonzero result passes through, and two zeros give 2.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b3f6u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3E0u, 1, true);
                    // r0 = 02
                    r0 = 2u;
                    ctx.N = (int)r0 < 0;
                    ctx.Z = r0 == 0u;
                    ctx.R0 = r0;
                }

            L_0200B3F6:
                uint pc;
                while (true)
                {

                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200B3E0u, 1, true);
                    // pop {r4, pc}
                    {
                        uint sp = ctx.R13, addr = sp;

                        ctx.R4 = Memory.Read32(addr);
                        pc = Memory.Read32(addr + 4u);

                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                        ctx.R13 = sp + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);

                        if ((pc & ~1u) != ret_0)
                        {
                            // A popped address equal to the exit label repeats the pop with the
                            // next two words.
                            if ((pc & ~1u) == 0x0200B3F6u) { continue; }
                            // Only 0x0200B3D2 to 0x0200B3F7 throw; the entry 0x0200B3D0 itself
                            // wraps and is sent to IndirectJump.
                            if (unchecked((pc & ~1u) - 0x0200B3D2u) < 38u) { throw Recomp.JumpError("FUN_0200B3D0", 0x0200B3F6u, pc); }
                            var cached_ret_target = ctx.R14;
                            Recomp.IndirectJump(ctx, pc);
                            Recomp.TailJump(ctx, cached_ret_target, ret_0);
                        }
                    }
                    break;
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }



            /// <summary>Original ARM code for FUN_0200b3f8.</summary>
            public static void FUN_0200B3F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200B3F8u);
                uint ret_0 = ctx.R14 & ~1u;
                uint r0;
                uint r1;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200B406u)) { goto L_0200B406; }
                    if (Recomp.TakePendingResume(0x0200B412u)) { goto L_0200B412; }
                    if (Recomp.TakePendingResume(0x0200B41Au)) { goto L_0200B41A; }
                    if (Recomp.TakePendingResume(0x0200B420u)) { goto L_0200B420; }
                }
                // The entry fetch is charged over two blocks: 4 from 0x0200B3E0 and 3 from
                // 0x0200B400.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B3E0u, 4, true) + CPUTiming.FetchCycles(0x0200B400u, 3, true);
                Recomp.NoteBlock(ctx, 0x0200B3F8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B3F8u);

                // push {r3, r4, r5, lr}
                {
                    // Four words are stored with R3 lowest and LR highest, lowering R13 by 16. R3
                    // is neither read nor changed between this push and the pop.
                    uint sp = ctx.R13, addr = sp - 16u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R4);
                    Memory.Write32(addr + 8u, ctx.R5);
                    Memory.Write32(addr + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                    ctx.R13 = sp - 16u;
                }

                // r5 = r0 + 00
                {
                    // R5, not R4, keeps the caller's first argument here, because R4 is loaded
                    // with the fallback value.
                    r0 = ctx.R0 + 0u;
                    ctx.C = r0 < ctx.R0;
                    ctx.V = ((ctx.R0 ^ r0) & (0u ^ r0)) >> 31 != 0u;
                    ctx.R5 = r0;
                }

                // r0 = 01
                ctx.R0 = 1u;
                // r1 = 02
                ctx.R1 = 2u;
                // r4 = 02
                r1 = 2u;
                // R1 and R4 both get 2; only the move into R4 sets N and Z, and both end false.
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R4 = r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
                ctx.R14 = 0x0200B407u;
                Recomp.PushActiveCall(0x0200B406u);
                // The first call gets R0 = 1 and R1 = 2.
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B406u)) return;
            L_0200B406:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B400u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // A nonzero FUN_0200ACE8 result is returned unchanged.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B420u, true);
                    goto L_0200B420;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B400u, 4, true);
                // r0 = 06
                ctx.R0 = 6u;

                // r1 = r5 + 00
                {
                    // The constant 6 goes in R0, with the saved argument from R5 in R1.
                    r1 = ctx.R5 + 0u;
                    ctx.N = r1 >> 31 != 0u;
                    ctx.Z = r1 == 0u;
                    ctx.C = r1 < ctx.R5;
                    ctx.V = ((ctx.R5 ^ r1) & (0u ^ r1)) >> 31 != 0u;
                    ctx.R1 = r1;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
                ctx.R14 = 0x0200B413u;
                Recomp.PushActiveCall(0x0200B412u);
                Funcs.FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B412u)) return;
            L_0200B412:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B400u, 4, true);
                // r0 = 06
                ctx.R0 = 6u;
                // r1 = 00
                r1 = 0u;
                ctx.N = r1 >> 31 != 0u;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
                // FUN_0200ABE0 is called with 6 and 0.
                ctx.R14 = 0x0200B41Bu;
                Recomp.PushActiveCall(0x0200B41Au);
                Funcs.FUN_0200ABE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B41Au)) return;
            L_0200B41A:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B400u, 2, true);
                // r0 == 0 ?
                r0 = ctx.R0 - 0u;
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ r0)) >> 31 != 0u;
                // When both results are zero, R0 takes R4, which was set to 2 before the first
                // call. The result is 2 as long as the callees hand R4 back unchanged.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B420u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B400u, 1, true);
                    // r0 = r4 + 00
                    {
                        // This add leaves C and V false and sets N and Z from R4's value.
                        r0 = ctx.R4 + 0u;
                        ctx.N = r0 >> 31 != 0u;
                        ctx.Z = r0 == 0u;
                        ctx.C = r0 < ctx.R4;
                        ctx.V = ((ctx.R4 ^ r0) & (0u ^ r0)) >> 31 != 0u;
                        ctx.R0 = r0;
                    }

                }

            L_0200B420:
                uint pc;
                while (true)
                {

                    // One extra cycle is charged with the fetch for the pop.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200B420u, 1, true);
                    // pop {r3, r4, r5, pc}
                    {
                        uint sp = ctx.R13, addr = sp;

                        // R3, R4 and R5 are restored in push order, the return address comes from
                        // the fourth word, and R13 rises by 16.
                        ctx.R3 = Memory.Read32(addr);
                        ctx.R4 = Memory.Read32(addr + 4u);
                        ctx.R5 = Memory.Read32(addr + 8u);
                        pc = Memory.Read32(addr + 12u);

                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                        ctx.R13 = sp + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);

                        if ((pc & ~1u) != ret_0)
                        {
                            if ((pc & ~1u) == 0x0200B420u) { continue; }
                            // The range covers 40 bytes, from 0x0200B3FA to 0x0200B421. The exit
                            // label 0x0200B420 lies inside it but is caught by the loop check
                            // first.
                            if (unchecked((pc & ~1u) - 0x0200B3FAu) < 40u) { throw Recomp.JumpError("FUN_0200B3F8", 0x0200B420u, pc); }
                            var cached_ret_target = ctx.R14;
                            Recomp.IndirectJump(ctx, pc);
                            Recomp.TailJump(ctx, cached_ret_target, ret_0);
                        }
                    }
                    break;
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }



            /// <summary>Original ARM code for FUN_0200b424.</summary>
            public static void FUN_0200B424(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200B424u);
                uint ret_0 = ctx.R14 & ~1u;
                uint r0;
                // There is only one return point, so a single check covers the resume.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0200B42Cu)) { goto L_0200B42C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B420u, 4, true);
                Recomp.NoteBlock(ctx, 0x0200B424u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B424u);

                // push {r3, lr}
                {
                    // R3 is saved and later restored, so the zero written into it below never
                    // reaches the caller.
                    uint sp = ctx.R13, addr = sp - 8u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8u;
                }

                // r3 = 00
                r0 = 0u;
                // R3 = 0 goes to FUN_0200B430 alongside R0 to R2, which are passed through
                // untouched. Z ends set and N clear.
                ctx.N = r0 >> 31 != 0u;
                ctx.Z = r0 == 0u;
                ctx.R3 = r0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b430u, true);
                ctx.R14 = 0x0200B42Du;
                Recomp.PushActiveCall(0x0200B42Cu);
                // Whatever FUN_0200B430 leaves in R0 is returned as is.
                Funcs.FUN_0200B430(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B42Cu)) return;
            L_0200B42C:

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200B420u, 1, true);
                // pop {r3, pc}
                uint pc;
                {
                    uint sp = ctx.R13, addr = sp;

                    ctx.R3 = Memory.Read32(addr);
                    pc = Memory.Read32(addr + 4u);

                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);

                    // There is no loop and no self-target check here. A popped 0x0200B42C gives 6,
                    // which is below 8, and throws JumpError.
                    if ((pc & ~1u) != ret_0)
                    {
                        // Only 0x0200B426 to 0x0200B42D throw; lower addresses wrap and go to
                        // IndirectJump.
                        if (unchecked((pc & ~1u) - 0x0200B426u) < 8u) { throw Recomp.JumpError("FUN_0200B424", 0x0200B42Cu, pc); }
                        var cached_ret_target = ctx.R14;
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, cached_ret_target, ret_0);
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }


        }
    }
}
