/*
 * Seven handlers operate on an emulated ARM7 register context (ctx) and memory. Each charges
 * cycles to the scheduler, services events that have come due, and ends with a shared return
 * sequence: it checks the return address against the caller's and sets Thumb state from its low
 * bit. Six of them check R0 against an upper bound, leave 5 in R0 when it is exceeded, and
 * otherwise store R0 or bits of it into halfword fields of a structure reached through a stored
 * pointer, returning 0 in R0. Two push a stack frame and call other handlers. Their stage
 * variable, fed by Recomp's pending-resume queue, lets a re-entered call skip finished steps and
 * continue after the call that was interrupted.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using Mem = NTRModern.ARM7.Memory;
using Sched = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Accepts R0 values 0 to 2. It stores R0 as a halfword at offset 0x330 of a structure,
            /// calls FUN_027EA768 and returns 0. The structure's base is read from the slot whose
            /// address is the word at 0x027E9B28. For larger R0 it skips the store and the call and
            /// returns 5. R3 and R14 are saved in an 8-byte frame that is popped on every exit
            /// path.
            /// </summary>
            public static void FUN_027E9AF8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9AF8);
                // Caller's return address with the Thumb bit cleared; the exit sequence compares
                // the popped R14 against it to tell a normal return from a redirected one.
                var _origTarget = ctx.R14 & ~1u;
                var stage = 0;
                // Stage 0 runs from the top. Stage 1 resumes just after the FUN_027EA768 call
                // (return address 0x027E9B1C). Stage 2 resumes at 0x027E9B20, where only the frame
                // pop remains, so the R0 = 0 step is skipped too.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E9B1C)) stage = 1;
                    else if (Recomp.TakePendingResume(0x027E9B20)) stage = 2;
                }
                if (stage == 0)
                {
                    // Charge the entry block's cycles up front; once the running count reaches
                    // NextEvent, pending events are handled before this block touches memory.
                    Sched.Cycles += 30;
                    Recomp.NoteBlock(ctx, 0x027E9AF8);
                    if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9AF8);
                    var sp = ctx.R13;
                    {
                        // Push as a descending stack, R3 at sp-8 and R14 at sp-4, then credit back
                        // what CPUTiming.SequentialSaving reports for two consecutive word stores.
                        var addr = sp - 8u;
                        Mem.Write32(addr, ctx.R3);
                        Mem.Write32(addr + 4u, ctx.R14);
                        Sched.Cycles -= CPUTiming.SequentialSaving(addr, 2);
                    }
                    ctx.R13 = sp - 8u;
                    var t = ctx.R0;
                    // Compare R0 with 2 by a subtraction whose result is kept only for the flags.
                    // C means no borrow (R0 >= 2), so C && !Z is the unsigned R0 > 2 case.
                    // Example: R0 = 3 gives result 1 with C set and Z clear, so R0 becomes 5. R0 =
                    // 2 sets Z and takes the store path.
                    var uop8_7_result = t - 2u;
                    ctx.N = (int)(uop8_7_result) < 0;
                    ctx.Z = uop8_7_result == 0;
                    ctx.C = t >= 2u;
                    ctx.V = (int)((t ^ 2u) & (t ^ uop8_7_result)) < 0;
                    if (ctx.C && !ctx.Z)
                    {
                        ctx.R0 = 5u;
                    }
                    // Rejected input: stage 2 goes straight to the frame pop, so the 5 placed in
                    // R0 above is what gets returned.
                    if (ctx.C && !ctx.Z)
                    {
                        Sched.Cycles += 22;
                        stage = 2;
                    }
                    else
                    {
                        Sched.Cycles += 38;
                        // Double indirection: the word at 0x027E9B28 is the address of a slot, and
                        // that slot holds the structure base; the store lands at base + 0x330.
                        ctx.R1 = Loads.Word(0x027E9B28);
                        ctx.R1 = Loads.Word(ctx.R1);
                        ctx.R1 = ctx.R1 + 0x300u;
                        Mem.Write16(ctx.R1 + 0x30u, (ushort)ctx.R0);
                        Sched.Cycles += 22;
                        // R14 is set to the return address before the call so the callee's own
                        // return check matches it; pushing the active call tells the unwinding
                        // machinery which resume point is live.
                        ctx.R14 = 0x027E9B1C;
                        Recomp.PushActiveCall(0x027E9B1C);
                        Funcs.FUN_027EA768(ctx);
                        Recomp.PopActiveCall();
                        // If the callee began an unwind that does not resume at this point, leave
                        // immediately; otherwise continue with the stage 1 code.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9B1C)) return;
                    }
                }
                // Reached from a completed stage 0 store path or a stage 1 resume; gives the
                // return value 0.
                if (stage < 2)
                {
                    Sched.Cycles += 4;
                    ctx.R0 = 0u;
                }
                // Frame pop and return. The loop repeats only when the popped address is
                // 0x027E9B20, the resume point of this same pop sequence, in which case the next 8
                // stack bytes are popped as R3 and R14.
                while (true)
                {
                    Sched.Cycles += 10;
                    var top = ctx.R13;
                    ctx.R3 = Mem.Read32(top);
                    ctx.R14 = Mem.Read32(top + 4u);
                    Sched.Cycles -= CPUTiming.SequentialSaving(top, 2);
                    ctx.R13 = top + 8u;
                    var target = ctx.R14;
                    Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                    // Any other return address is handled in one of two ways. If it falls inside
                    // this function's body (0x027E9AFA up to 0x027E9B27), JumpError is thrown.
                    // Otherwise it is dispatched with IndirectJump and then TailJump toward the
                    // caller's address. Subtracting the start makes lower addresses wrap to huge
                    // unsigned values, so one < test covers the range. Example: 0x027E9B00 -
                    // 0x027E9AFA = 6 < 0x2E, so it throws.
                    if ((target & ~1u) != _origTarget)
                    {
                        if ((target & ~1u) == 0x027E9B20) continue;
                        if ((target & ~1u) - 0x027E9AFAu < 0x2Eu) throw Recomp.JumpError("FUN_027E9AF8", 0x027E9B24, target);
                        var returnTo = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnTo, _origTarget);
                    }
                    break;
                }
                // CPSR bit 5 is the Thumb flag. It is copied from bit 0 of R14, so a return to an
                // odd address continues in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Accepts R0 0 to 3 and returns 5 for larger values without writing memory. It records
            /// R0 at base + 0x334, where base is the word at 0x0380FFF4. It then sets or clears bit
            /// 4 of the halfword at base + 0x3C0 and bit 14 of the halfword at base + 0x3CE,
            /// depending on whether R0 is nonzero. It may copy the 0x3C0 halfword elsewhere, and
            /// finally writes a field derived from R0 into bits 3 to 5 of the halfword at
            /// 0x04808006.
            /// </summary>
            public static void FUN_027E9B2C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9B2C);
                var _origTarget = ctx.R14 & ~1u;
                Sched.Cycles += 48;
                Recomp.NoteBlock(ctx, 0x027E9B2C);
                if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9B2C);
                ctx.R1 = 0x0380FFF4;
                var t = ctx.R0;
                var uop8_7_result = t - 3u;
                ctx.N = (int)(uop8_7_result) < 0;
                ctx.Z = uop8_7_result == 0;
                ctx.C = t >= 3u;
                ctx.V = (int)((t ^ 3u) & (t ^ uop8_7_result)) < 0;
                // The base pointer is read before the range test takes effect, so it is loaded
                // even for rejected R0. R1 = base + 0x344 anchors the offsets 0x7C, 0x8A and 8
                // used below.
                ctx.R2 = Loads.Word(ctx.R1);
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5u;
                }
                ctx.R1 = ctx.R2 + 0x344u;
                if (ctx.C && !ctx.Z)
                {
                    var earlyTarget = ctx.R14;
                    // The early exit still charges the jump cost and performs the return check,
                    // with in-body targets 0x027E9B2E up to 0x027E9BDF throwing, but it has no
                    // frame to pop.
                    Sched.Cycles += CPUTiming.JumpCycles(earlyTarget, (earlyTarget & 1u) != 0);
                    if ((earlyTarget & ~1u) != _origTarget)
                    {
                        if ((earlyTarget & ~1u) - 0x027E9B2Eu < 0xB2u) throw Recomp.JumpError("FUN_027E9B2C", 0x027E9B40, earlyTarget);
                        var earlyReturnTo = ctx.R14;
                        Recomp.IndirectJump(ctx, earlyTarget);
                        Recomp.TailJump(ctx, earlyReturnTo, _origTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                Sched.Cycles += 226;
                ctx.R2 = ctx.R2 + 0x300u;
                Mem.Write16(ctx.R2 + 0x34u, (ushort)ctx.R0);
                // Z now means R0 == 0 and stays unchanged until the next flag write, so each run
                // of if (ctx.Z) / if (!ctx.Z) acts as one two-way branch. Zero clears bit 4 at
                // base + 0x3C0 (mask 0xFFEF = 65519) and bit 14 at base + 0x3CE (mask 0xBFFF =
                // 49151). Nonzero sets the same bits with 16 and 16384.
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Sched.Cycles += 2;
                    // R12 is loaded only on the zero path, the only path that reads it.
                    ctx.R12 = Loads.Halfword(ctx.R1 + 0x7Cu);
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 22;
                    ctx.R2 = 65519u;
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 22;
                    ctx.R3 = 49151u;
                }
                if (ctx.Z)
                {
                    ctx.R2 = ctx.R12 & ctx.R2;
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 14;
                    Mem.Write16(ctx.R1 + 0x7Cu, (ushort)ctx.R2);
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R2 = Loads.Halfword(ctx.R1 + 0x8Au);
                }
                if (ctx.Z)
                {
                    ctx.R2 = ctx.R2 & ctx.R3;
                }
                if (!ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R2 = Loads.Halfword(ctx.R1 + 0x7Cu);
                }
                if (!ctx.Z)
                {
                    ctx.R2 = ctx.R2 | 16u;
                }
                if (!ctx.Z)
                {
                    Sched.Cycles += 14;
                    Mem.Write16(ctx.R1 + 0x7Cu, (ushort)ctx.R2);
                }
                if (!ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R2 = Loads.Halfword(ctx.R1 + 0x8Au);
                }
                if (!ctx.Z)
                {
                    ctx.R2 = ctx.R2 | 16384u;
                }
                // Both branches leave the new value for base + 0x3CE in R2, so this store happens
                // on either path.
                Mem.Write16(ctx.R1 + 0x8Au, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 8u);
                // Two conditions are chained through Z: the halfword at base + 0x34C must equal
                // 0x40, and R0 must be 1. Only then is the just-updated halfword at base + 0x3C0
                // copied to offset 0x2E of the structure whose pointer sits at base + 0x4AC.
                // Example: R0 = 2 fails the second test and skips the copy even when the first
                // holds.
                ctx.Z = ctx.R2 - 0x40u == 0;
                if (ctx.Z)
                {
                    ctx.Z = ctx.R0 - 1u == 0;
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 22;
                    ctx.R2 = 0x0380FFF4;
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R3 = Loads.Halfword(ctx.R1 + 0x7Cu);
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R1 = Loads.Word(ctx.R2);
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R1 = Loads.Word(ctx.R1 + 0x4ACu);
                }
                if (ctx.Z)
                {
                    Sched.Cycles += 14;
                    Mem.Write16(ctx.R1 + 0x2Eu, (ushort)ctx.R3);
                }
                ctx.R3 = 0x04808006;
                // Compare R0 with 0. Every unsigned value is >= 0, so C ends up set and V clear
                // for all inputs, and only Z (R0 == 0) steers the next step.
                var u = ctx.R0;
                var uop79_76_result = u - 0u;
                ctx.N = (int)(uop79_76_result) < 0;
                ctx.Z = uop79_76_result == 0;
                ctx.C = u >= 0u;
                ctx.V = (int)((u ^ 0u) & (u ^ uop79_76_result)) < 0;
                // 0xFFC7 (65479) clears bits 3 to 5 of the halfword at 0x04808006, and R0, with 0
                // promoted to 1, is shifted in at bit 3. R0 is at most 3 here, so the field is 1,
                // 1, 2 or 3 for R0 = 0, 1, 2 or 3. Example: reading 0x00FF with R0 = 2 gives
                // 0x00C7 | 0x10 = 0x00D7.
                ctx.R1 = 65479u;
                ctx.R2 = Loads.Halfword(ctx.R3);
                if (ctx.Z)
                {
                    ctx.R0 = 1u;
                }
                ctx.R1 = ctx.R2 & ctx.R1;
                ctx.R0 = ctx.R1 | (ctx.R0 << 3);
                Mem.Write16(ctx.R3, (ushort)ctx.R0);
                ctx.R0 = 0u;
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    if ((target & ~1u) - 0x027E9B2Eu < 0xB2u) throw Recomp.JumpError("FUN_027E9B2C", 0x027E9BC8, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Accepts R0 0 to 3 and stores it as a halfword at offset 0x336 of a structure, then
            /// returns 0; for R0 &gt; 3 it only sets R0 to 5. The structure is reached through the
            /// slot whose address is the word at 0x027E9C00. Each step is guarded separately by the
            /// same flags, which nothing in between changes, so the guards act as one branch.
            /// </summary>
            public static void FUN_027E9BE0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9BE0);
                var _origTarget = ctx.R14 & ~1u;
                Sched.Cycles += 32;
                Recomp.NoteBlock(ctx, 0x027E9BE0);
                if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9BE0);
                var t = ctx.R0;
                var uop8_7_result = t - 3u;
                ctx.N = (int)(uop8_7_result) < 0;
                ctx.Z = uop8_7_result == 0;
                ctx.C = t >= 3u;
                ctx.V = (int)((t ^ 3u) & (t ^ uop8_7_result)) < 0;
                // !C || Z is the unsigned R0 <= 3 case, the complement of C && !Z. Example: R0 = 3
                // sets Z and stores, while R0 = 4 sets C with Z clear and returns 5.
                if (!ctx.C || ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R1 = Loads.Word(0x027E9C00);
                }
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5u;
                }
                if (!ctx.C || ctx.Z)
                {
                    Sched.Cycles += 2;
                    ctx.R1 = Loads.Word(ctx.R1);
                }
                if (!ctx.C || ctx.Z)
                {
                    ctx.R1 = ctx.R1 + 0x300u;
                }
                if (!ctx.C || ctx.Z)
                {
                    Sched.Cycles += 14;
                    Mem.Write16(ctx.R1 + 0x36u, (ushort)ctx.R0);
                }
                if (!ctx.C || ctx.Z)
                {
                    ctx.R0 = 0u;
                }
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    // In-body return addresses 0x027E9BE2 up to 0x027E9BFF throw; all others are
                    // dispatched indirectly.
                    if ((target & ~1u) - 0x027E9BE2u < 0x1Eu) throw Recomp.JumpError("FUN_027E9BE0", 0x027E9BFC, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves R4 to R6 and R14, then makes four calls to FUN_037FE7E4, each with R2 = 20, R0
            /// = R6 + 20·i and R1 = R5 + 32·i for i = 0 to 3. R6 is the incoming R0 and R5 is the
            /// word at 0x027E9C5C. Afterward it restores the saved registers from the frame and
            /// returns 0.
            /// </summary>
            public static void FUN_027E9C04(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9C04);
                var _origTarget = ctx.R14 & ~1u;
                var stage = 0;
                // The stage number counts the calls that had returned before an unwind: stage k
                // skips the first k calls, and the resumed run uses R4 to R6 as they stand in ctx.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E9C20)) stage = 1;
                    else if (Recomp.TakePendingResume(0x027E9C30)) stage = 2;
                    else if (Recomp.TakePendingResume(0x027E9C40)) stage = 3;
                    else if (Recomp.TakePendingResume(0x027E9C50)) stage = 4;
                }
                if (stage < 1)
                {
                    Sched.Cycles += 44;
                    Recomp.NoteBlock(ctx, 0x027E9C04);
                    if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9C04);
                    var sp = ctx.R13;
                    {
                        // 16-byte frame with R4 at sp-16 up to R14 at sp-4, the same order the pop
                        // at the end reads back.
                        var addr = sp - 16u;
                        Mem.Write32(addr, ctx.R4);
                        Mem.Write32(addr + 4u, ctx.R5);
                        Mem.Write32(addr + 8u, ctx.R6);
                        Mem.Write32(addr + 12u, ctx.R14);
                        Sched.Cycles -= CPUTiming.SequentialSaving(addr, 4);
                    }
                    ctx.R13 = sp - 16u;
                    // R4, R5 and R6 carry the length, the second-argument base and the
                    // first-argument base across all four calls, because R0 to R2 are rebuilt
                    // before every call.
                    ctx.R5 = Loads.Word(0x027E9C5C);
                    ctx.R4 = 20u;
                    ctx.R6 = ctx.R0;
                    ctx.R1 = ctx.R5;
                    ctx.R2 = ctx.R4;
                    Sched.Cycles += 4;
                    ctx.R14 = 0x027E9C20;
                    Recomp.PushActiveCall(0x027E9C20);
                    Funcs.FUN_037FE7E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9C20)) return;
                }
                if (stage < 2)
                {
                    Sched.Cycles += 16;
                    ctx.R2 = ctx.R4;
                    // Example: with R6 = 0x1000 and R5 = 0x2000, the calls receive (0x1000,
                    // 0x2000), (0x1014, 0x2020), (0x1028, 0x2040) and (0x103C, 0x2060), each with
                    // R2 = 20.
                    ctx.R0 = ctx.R6 + 20u;
                    ctx.R1 = ctx.R5 + 32u;
                    Sched.Cycles += 4;
                    ctx.R14 = 0x027E9C30;
                    Recomp.PushActiveCall(0x027E9C30);
                    Funcs.FUN_037FE7E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9C30)) return;
                }
                if (stage < 3)
                {
                    Sched.Cycles += 16;
                    ctx.R2 = ctx.R4;
                    ctx.R0 = ctx.R6 + 40u;
                    ctx.R1 = ctx.R5 + 64u;
                    Sched.Cycles += 4;
                    ctx.R14 = 0x027E9C40;
                    Recomp.PushActiveCall(0x027E9C40);
                    Funcs.FUN_037FE7E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9C40)) return;
                }
                if (stage < 4)
                {
                    Sched.Cycles += 16;
                    ctx.R2 = ctx.R4;
                    ctx.R0 = ctx.R6 + 60u;
                    ctx.R1 = ctx.R5 + 96u;
                    Sched.Cycles += 4;
                    ctx.R14 = 0x027E9C50;
                    Recomp.PushActiveCall(0x027E9C50);
                    Funcs.FUN_037FE7E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9C50)) return;
                }
                // Return 0 and pop R4, R5, R6 and R14 from the frame in push order.
                Sched.Cycles += 14;
                ctx.R0 = 0u;
                var top = ctx.R13;
                ctx.R4 = Mem.Read32(top);
                ctx.R5 = Mem.Read32(top + 4u);
                ctx.R6 = Mem.Read32(top + 8u);
                ctx.R14 = Mem.Read32(top + 12u);
                Sched.Cycles -= CPUTiming.SequentialSaving(top, 4);
                ctx.R13 = top + 16u;
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    // In-body return addresses 0x027E9C06 up to 0x027E9C5B throw; all others are
                    // dispatched indirectly.
                    if ((target & ~1u) - 0x027E9C06u < 0x56u) throw Recomp.JumpError("FUN_027E9C04", 0x027E9C58, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Accepts R0 0 or 1 and copies it into bit 0 of the halfword at base + 0x33A, where
            /// base is the word at 0x0380FFF4, then returns 0. The other 15 bits keep their values.
            /// R0 &gt; 1 returns 5 with no write.
            /// </summary>
            public static void FUN_027E9C60(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9C60);
                var _origTarget = ctx.R14 & ~1u;
                Sched.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x027E9C60);
                if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9C60);
                var t = ctx.R0;
                var uop8_7_result = t - 1u;
                ctx.N = (int)(uop8_7_result) < 0;
                ctx.Z = uop8_7_result == 0;
                ctx.C = t >= 1u;
                ctx.V = (int)((t ^ 1u) & (t ^ uop8_7_result)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5u;
                }
                if (ctx.C && !ctx.Z)
                {
                    var earlyTarget = ctx.R14;
                    Sched.Cycles += CPUTiming.JumpCycles(earlyTarget, (earlyTarget & 1u) != 0);
                    if ((earlyTarget & ~1u) != _origTarget)
                    {
                        if ((earlyTarget & ~1u) - 0x027E9C62u < 0x36u) throw Recomp.JumpError("FUN_027E9C60", 0x027E9C68, earlyTarget);
                        var earlyReturnTo = ctx.R14;
                        Recomp.IndirectJump(ctx, earlyTarget);
                        Recomp.TailJump(ctx, earlyReturnTo, _origTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                Sched.Cycles += 80;
                ctx.R1 = 0x0380FFF4;
                // Read-modify-write: clear bit 0, then OR in R0 & 1. Example: a stored 0x0006 with
                // R0 = 1 becomes 0x0007, and a stored 0x0007 with R0 = 0 becomes 0x0006.
                ctx.R2 = ctx.R0 & 1u;
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + 0x300u;
                ctx.R3 = Loads.Halfword(ctx.R1 + 0x3Au);
                ctx.R3 = ctx.R3 & ~1u;
                ctx.R2 = ctx.R3 | ctx.R2;
                Mem.Write16(ctx.R1 + 0x3Au, (ushort)ctx.R2);
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    if ((target & ~1u) - 0x027E9C62u < 0x36u) throw Recomp.JumpError("FUN_027E9C60", 0x027E9C90, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Same checks and return as FUN_027E9C60, but it replaces bit 1 of the halfword at
            /// base + 0x33A with bit 0 of R0.
            /// </summary>
            public static void FUN_027E9C98(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9C98);
                var _origTarget = ctx.R14 & ~1u;
                Sched.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x027E9C98);
                if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9C98);
                var t = ctx.R0;
                var uop8_7_result = t - 1u;
                ctx.N = (int)(uop8_7_result) < 0;
                ctx.Z = uop8_7_result == 0;
                ctx.C = t >= 1u;
                ctx.V = (int)((t ^ 1u) & (t ^ uop8_7_result)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5u;
                }
                if (ctx.C && !ctx.Z)
                {
                    var earlyTarget = ctx.R14;
                    Sched.Cycles += CPUTiming.JumpCycles(earlyTarget, (earlyTarget & 1u) != 0);
                    if ((earlyTarget & ~1u) != _origTarget)
                    {
                        if ((earlyTarget & ~1u) - 0x027E9C9Au < 0x36u) throw Recomp.JumpError("FUN_027E9C98", 0x027E9CA0, earlyTarget);
                        var earlyReturnTo = ctx.R14;
                        Recomp.IndirectJump(ctx, earlyTarget);
                        Recomp.TailJump(ctx, earlyReturnTo, _origTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                Sched.Cycles += 80;
                ctx.R1 = 0x0380FFF4;
                // Shifting left 31 then right 30 moves bit 0 of R0 to bit 1 and drops every other
                // bit: R0 = 1 gives 0x80000000 and then 2, while R0 = 0 gives 0. Bit 1 of the
                // stored halfword is cleared first, so the new bit replaces the old one.
                ctx.R2 = ctx.R0 << 31;
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + 0x300u;
                ctx.R3 = Loads.Halfword(ctx.R1 + 0x3Au);
                ctx.R3 = ctx.R3 & ~2u;
                ctx.R2 = ctx.R3 | (ctx.R2 >> 30);
                Mem.Write16(ctx.R1 + 0x3Au, (ushort)ctx.R2);
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    if ((target & ~1u) - 0x027E9C9Au < 0x36u) throw Recomp.JumpError("FUN_027E9C98", 0x027E9CC8, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Accepts R0 up to 255: it clears the halfword at base + 0x3C4, then stores R0 at base
            /// + 0x3C2, and returns 0. The base word at 0x0380FFF4 is read again before each store.
            /// R0 &gt; 255 returns 5 without writing.
            /// </summary>
            public static void FUN_027E9CD0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E9CD0);
                var _origTarget = ctx.R14 & ~1u;
                Sched.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x027E9CD0);
                if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x027E9CD0);
                var t = ctx.R0;
                var uop8_7_result = t - 255u;
                ctx.N = (int)(uop8_7_result) < 0;
                ctx.Z = uop8_7_result == 0;
                // Example: R0 = 255 sets Z and is accepted, while R0 = 256 sets C with Z clear and
                // is rejected.
                ctx.C = t >= 255u;
                ctx.V = (int)((t ^ 255u) & (t ^ uop8_7_result)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5u;
                }
                if (ctx.C && !ctx.Z)
                {
                    var earlyTarget = ctx.R14;
                    Sched.Cycles += CPUTiming.JumpCycles(earlyTarget, (earlyTarget & 1u) != 0);
                    if ((earlyTarget & ~1u) != _origTarget)
                    {
                        if ((earlyTarget & ~1u) - 0x027E9CD2u < 0x36u) throw Recomp.JumpError("FUN_027E9CD0", 0x027E9CD8, earlyTarget);
                        var earlyReturnTo = ctx.R14;
                        Recomp.IndirectJump(ctx, earlyTarget);
                        Recomp.TailJump(ctx, earlyReturnTo, _origTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                Sched.Cycles += 94;
                ctx.R2 = 0x0380FFF4;
                // R3 = 0 is both the value cleared into offset 0x3C4 and the return value moved
                // into R0 at the end.
                ctx.R3 = 0u;
                ctx.R1 = Loads.Word(ctx.R2);
                ctx.R1 = ctx.R1 + 0x300u;
                Mem.Write16(ctx.R1 + 0xC4u, (ushort)ctx.R3);
                ctx.R1 = Loads.Word(ctx.R2);
                ctx.R1 = ctx.R1 + 0x300u;
                Mem.Write16(ctx.R1 + 0xC2u, (ushort)ctx.R0);
                ctx.R0 = ctx.R3;
                var target = ctx.R14;
                Sched.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != _origTarget)
                {
                    if ((target & ~1u) - 0x027E9CD2u < 0x36u) throw Recomp.JumpError("FUN_027E9CD0", 0x027E9D00, target);
                    var returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnTo, _origTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
