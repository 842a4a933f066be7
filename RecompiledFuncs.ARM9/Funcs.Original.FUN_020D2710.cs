/*
 * Runs the Thumb routine at guest address 0x020D2710 as a `while`/`switch` loop over the guest
 * program counter, with one case per basic block. It works on the shared RecompContext registers
 * and flags, the Memory bus and the Scheduler cycle counter. The entry block saves R4–R7 and LR
 * and reserves a 0x114-byte frame. A chain of calls follows; the last returns a record pointer
 * whose word at +0xC selects a block through a halfword jump table. The default block builds data
 * in a local buffer and returns FUN_020A5B64's result in R0. Every table block stores flag words
 * into the record, then runs a fixed call sequence and returns 0. Each call is bracketed by
 * PushActiveCall/PopActiveCall, and a pending resume can restart execution at any block except the
 * entry.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and reads the caller's return address from ctx.R14 at
        /// entry. It leaves its result in ctx.R0 and restores R4–R7 and R13 before the normal
        /// return.
        /// </summary>
        public static void FUN_020D2710(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20D2710u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped LR against it to decide between a plain return and a redirected jump.
            var ret1 = ctx.R14 & 0xFFFFFFFEu;
            var pc = 0x020D2710u;
            // When a resume is pending, execution starts at a block boundary instead of the entry.
            // This lets an unwound call chain re-enter this method partway through.
            if (Recomp.HasPendingResume)
            {
                // Lists every case label below except the entry block 0x020D2710. These are the
                // return points after each call and every block start, so any block can be
                // resumed.
                ReadOnlySpan<uint> resumePoints =
                [
                    0x020D271Au, 0x020D272Eu, 0x020D273Eu, 0x020D2746u, 0x020D2750u, 0x020D275Au,
                    0x020D2760u, 0x020D276Au, 0x020D27B8u, 0x020D27C2u, 0x020D27C8u, 0x020D27D0u,
                    0x020D27D8u, 0x020D27DCu, 0x020D27E2u, 0x020D27ECu, 0x020D27F6u, 0x020D27FAu,
                    0x020D2800u, 0x020D280Au, 0x020D280Eu, 0x020D2812u, 0x020D2814u, 0x020D2828u,
                    0x020D282Eu, 0x020D2838u, 0x020D2842u, 0x020D2844u, 0x020D2846u, 0x020D2848u,
                    0x020D284Cu, 0x020D285Au, 0x020D2862u, 0x020D2870u,
                ];
                // Picks the first listed point that TakePendingResume accepts. If none is
                // accepted, pc stays at the entry and the routine starts from the beginning.
                foreach (var point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }
            // Each case ends by setting pc to the next block and breaking out of the switch. The
            // loop then re-dispatches, and only the epilogue, an unwinding return or a thrown
            // error leaves it.
            while (true)
            {
                switch (pc)
                {
                    // Entry block. Pushes R4–R7 and LR, reserves the frame, keeps the argument in
                    // R4 and makes the first call.
                    case 0x020D2710u:
                    {
                        // Fetch cost is charged per 32-byte-aligned group of instruction addresses
                        // the block spans. Here all five instructions fall in the group at
                        // 0x020D2700.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2700u, 5, true);
                        Recomp.NoteBlock(ctx, 0x20D2710u);
                        // Services scheduler events once the cycle counter reaches the next event
                        // time, before any guest state changes in this block.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D2710u);
                        var tmp1 = ctx.R13;
                        // Mirrors a Thumb PUSH {R4–R7, LR}: five words at descending addresses,
                        // with the lowest register at the new stack pointer.
                        var sp1 = tmp1 - 0x00000014u;
                        Memory.Write32(sp1 + 0u, ctx.R4);
                        Memory.Write32(sp1 + 4u, ctx.R5);
                        Memory.Write32(sp1 + 8u, ctx.R6);
                        Memory.Write32(sp1 + 12u, ctx.R7);
                        Memory.Write32(sp1 + 16u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 5, true);
                        ctx.R13 = tmp1 - 0x00000014u;
                        // Local frame of 0x114 bytes. sp+0 holds the fifth argument for
                        // FUN_020CCAA0, sp+4 to sp+0x10 hold four words written below, and sp+0x14
                        // to sp+0x113 form a 0x100-byte buffer.
                        ctx.R13 -= 0x00000114u;
                        {
                            // A register move carried out as an add of zero. The result copies R0
                            // into R4 and always clears C and V, because a+0 never wraps and never
                            // changes sign. The same pattern recurs in later blocks.
                            var a1 = ctx.R0;
                            var b1 = 0x00000000u;
                            var result2 = a1 + b1;
                            ctx.N = (((int)(result2) < 0));
                            ctx.Z = (result2 == 0u);
                            ctx.C = result2 < a1;
                            ctx.V = (int)((a1 ^ result2) & (b1 ^ result2)) < 0;
                            ctx.R4 = result2;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
                        // The guest return address is the instruction after the call with bit 0
                        // set for Thumb state. The callee reads it as its own ret1.
                        ctx.R14 = 0x020D271Bu;
                        // Records the call site without the Thumb bit, matching the resume-point
                        // addresses.
                        Recomp.PushActiveCall(0x020D271Au);
                        Funcs.FUN_020A532C(ctx);
                        Recomp.PopActiveCall();
                        // While the stack is unwinding, this method exits unless TryResumeAt
                        // accepts this call site. Otherwise execution continues at the return
                        // point as after a normal return.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D271Au)) return;
                        pc = 0x020D271Au;
                        break;
                    }
                    case 0x020D271Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2700u, 3, true) + CPUTiming.FetchCycles(0x20D2720u, 7, true);
                        // R5 points at the four-word area at sp+4, which the next call receives in
                        // R0.
                        ctx.R5 = ctx.R13 + 0x00000004u;
                        // The first callee's result goes to sp+0xC and sp+4. The entry argument
                        // (R4) goes to sp+0x10 and sp+8; sp+8 is read back as an argument on the
                        // default path.
                        Memory.Write32(ctx.R13 + 0x0000000Cu, ctx.R0);
                        Memory.Write32(ctx.R13 + 0x00000004u, ctx.R0);
                        {
                            var a2 = ctx.R5;
                            var b2 = 0x00000000u;
                            var result3 = a2 + b2;
                            ctx.C = result3 < a2;
                            ctx.V = (int)((a2 ^ result3) & (b2 ^ result3)) < 0;
                            ctx.R0 = result3;
                        }
                        // R1 = 0 is the second argument to this first FUN_02032D04 call. The
                        // second call below passes R1 = 1 with the same R0.
                        ctx.R1 = 0x00000000u;
                        Memory.Write32(ctx.R13 + 0x00000010u, ctx.R4);
                        Memory.Write32(ctx.R13 + 0x00000008u, ctx.R4);
                        {
                            // R7 is zeroed and kept for the rest of the routine. The table blocks
                            // copy it into R5 to store a 0 flag.
                            var a3 = 0x00000000u;
                            ctx.N = (((int)(a3) < 0));
                            ctx.Z = (a3 == 0u);
                            ctx.R7 = a3;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
                        ctx.R14 = 0x020D272Fu;
                        Recomp.PushActiveCall(0x020D272Eu);
                        Funcs.FUN_02032D04(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D272Eu)) return;
                        pc = 0x020D272Eu;
                        break;
                    }
                    case 0x020D272Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2720u, 8, true);
                        // Doubles the call's result to form a byte offset into a halfword table.
                        // For example, a result of 3 gives offset 6 and a read at 0x02112E6C.
                        ctx.R1 = ctx.R0 << 1;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D2878u);
                        // The table base is a literal loaded from the pool word at 0x020D2878,
                        // which is why a word-read cost is charged just before.
                        ctx.R0 = 0x02112E66u;
                        // R6 keeps this halfword until it is passed as the first argument to
                        // FUN_020D0E90.
                        ctx.R6 = Loads.Halfword(ctx.R0 + ctx.R1);
                        {
                            // R0 = R5 (still sp+4) for the second FUN_02032D04 call.
                            var a4 = ctx.R5;
                            var b3 = 0x00000000u;
                            var result4 = a4 + b3;
                            ctx.C = result4 < a4;
                            ctx.V = (int)((a4 ^ result4) & (b3 ^ result4)) < 0;
                            ctx.R0 = result4;
                        }
                        ctx.R1 = 0x00000001u;
                        {
                            // After this, R5 = 1 and R7 = 0. The table blocks choose between these
                            // two values when storing flags.
                            var value5 = 0x00000001u;
                            ctx.N = (((int)(value5) < 0));
                            ctx.Z = (value5 == 0u);
                            ctx.R5 = value5;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
                        ctx.R14 = 0x020D273Fu;
                        Recomp.PushActiveCall(0x020D273Eu);
                        Funcs.FUN_02032D04(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D273Eu)) return;
                        pc = 0x020D273Eu;
                        break;
                    }
                    case 0x020D273Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2720u, 1, true) + CPUTiming.FetchCycles(0x20D2740u, 3, true);
                        {
                            // R4 takes the second FUN_02032D04 result. The table blocks test this
                            // value against 0, 1 or 2, or store it directly.
                            var a5 = ctx.R0;
                            var b4 = 0x00000000u;
                            var result6 = a5 + b4;
                            ctx.C = result6 < a5;
                            ctx.V = (int)((a5 ^ result6) & (b4 ^ result6)) < 0;
                            ctx.R4 = result6;
                        }
                        {
                            // FUN_02024788 is called here with R0 = 1 and again near the end with
                            // R0 = 0.
                            var value7 = 0x00000001u;
                            ctx.N = (((int)(value7) < 0));
                            ctx.Z = (value7 == 0u);
                            ctx.R0 = value7;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024788u, true);
                        ctx.R14 = 0x020D2747u;
                        Recomp.PushActiveCall(0x020D2746u);
                        Funcs.FUN_02024788(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2746u)) return;
                        pc = 0x020D2746u;
                        break;
                    }
                    case 0x020D2746u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2740u, 5, true);
                        // Arguments (8, 3, 0) for FUN_02024700. FUN_02024758 is called later with
                        // the same first two values.
                        ctx.R0 = 0x00000008u;
                        ctx.R1 = 0x00000003u;
                        {
                            var a6 = 0x00000000u;
                            ctx.N = (((int)(a6) < 0));
                            ctx.Z = (a6 == 0u);
                            ctx.R2 = a6;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700u, true);
                        ctx.R14 = 0x020D2751u;
                        Recomp.PushActiveCall(0x020D2750u);
                        Funcs.FUN_02024700(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2750u)) return;
                        pc = 0x020D2750u;
                        break;
                    }
                    case 0x020D2750u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2740u, 5, true);
                        ctx.R0 = 0x00000000u;
                        ctx.R1 = 0x00000000u;
                        {
                            var a7 = 0x00000000u;
                            ctx.N = (((int)(a7) < 0));
                            ctx.Z = (a7 == 0u);
                            ctx.R2 = a7;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x205C15Cu, true);
                        ctx.R14 = 0x020D275Bu;
                        Recomp.PushActiveCall(0x020D275Au);
                        Funcs.FUN_0205C15C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D275Au)) return;
                        pc = 0x020D275Au;
                        break;
                    }
                    case 0x020D275Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2740u, 3, true);
                        {
                            var value8 = 0x00000002u;
                            ctx.N = (((int)(value8) < 0));
                            ctx.Z = (value8 == 0u);
                            ctx.R0 = value8;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x205E780u, true);
                        ctx.R14 = 0x020D2761u;
                        Recomp.PushActiveCall(0x020D2760u);
                        Funcs.FUN_0205E780(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2760u)) return;
                        pc = 0x020D2760u;
                        break;
                    }
                    case 0x020D2760u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2760u, 5, true);
                        {
                            // Arguments for FUN_020D0E90 are the looked-up halfword, 0xA and 0.
                            // Its R0 result is a record pointer that stays in R0 through every
                            // table block.
                            var a8 = ctx.R6;
                            var b5 = 0x00000000u;
                            var result9 = a8 + b5;
                            ctx.C = result9 < a8;
                            ctx.V = (int)((a8 ^ result9) & (b5 ^ result9)) < 0;
                            ctx.R0 = result9;
                        }
                        ctx.R1 = 0x0000000Au;
                        {
                            var value10 = 0x00000000u;
                            ctx.N = (((int)(value10) < 0));
                            ctx.Z = (value10 == 0u);
                            ctx.R2 = value10;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0E90u, true);
                        ctx.R14 = 0x020D276Bu;
                        Recomp.PushActiveCall(0x020D276Au);
                        Funcs.FUN_020D0E90(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D276Au)) return;
                        pc = 0x020D276Au;
                        break;
                    }
                    case 0x020D276Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2760u, 4, true);
                        // Reads the record's word at +0xC and rebases it by 0x98, so a field of
                        // 0x98 gives index 0. Values below 0x98 wrap to large unsigned numbers.
                        ctx.R1 = Loads.Word(ctx.R0 + 0x0000000Cu);
                        ctx.R1 -= 0x00000098u;
                        {
                            var value11 = ctx.R1;
                            var limit12 = 0x0000001Cu;
                            var result13 = value11 - limit12;
                            ctx.Z = (result13 == 0u);
                            ctx.C = value11 >= limit12;
                        }
                        // C set with Z clear means unsigned index > 0x1C, and that goes to the
                        // default block 0x020D27B8. Indices 0 through 28 use the table; for
                        // example, 0x1C itself stays in it, and a field of 0x90 wraps and goes to
                        // default.
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D27B8u, true);
                            pc = 0x020D27B8u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2760u, 6, true);
                        {
                            // Doubles the index into a byte offset into the table of 16-bit
                            // entries.
                            var a14 = ctx.R1;
                            var b6 = ctx.R1;
                            var result15 = a14 + b6;
                            ctx.V = (int)((a14 ^ result15) & (b6 ^ result15)) < 0;
                            ctx.R1 = result15;
                        }
                        // The table starts at 0x020D2778 + 6 = 0x020D277E. Index 0 reads
                        // 0x020D277E, and index 28 reads 0x020D277E + 56 = 0x020D27B6.
                        ctx.R1 += 0x020D2778u;
                        ctx.R1 = Loads.Halfword(ctx.R1 + 0x00000006u);
                        ctx.R1 <<= 16;
                        // Sign-extends the 16-bit entry, and C takes bit 15 as the shifted-out
                        // bit. An entry of 0xFFFE therefore becomes -2.
                        var extended = (uint)((int)ctx.R1 >> 16);
                        ctx.C = (ctx.R1 & 0x00008000u) != 0u;
                        ctx.R1 = extended;
                        // Targets are relative to 0x020D2780. For example, entry 0x0038 gives
                        // 0x020D27B8 and entry 0x005C gives 0x020D27DC.
                        var tableTarget = 0x020D2780u + ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
                        var tableNext = tableTarget & ~1u;
                        // Only the nine listed blocks are valid table destinations. Any other
                        // computed target, such as 0x020D277E from an entry of -2, raises
                        // SwitchError.
                        if (tableNext is not (0x020D27B8u or 0x020D27DCu or 0x020D27FAu or 0x020D280Eu or 0x020D2812u
                            or 0x020D2814u or 0x020D2828u or 0x020D2844u or 0x020D2846u))
                        {
                            throw Recomp.SwitchError("FUN_020D2710", 0x20D277Cu, tableTarget);
                        }
                        pc = tableNext;
                        break;
                    }
                    // Default block. Works on the 0x100-byte buffer at sp+0x14, with R4 holding
                    // that buffer address across the four calls.
                    case 0x020D27B8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27A0u, 4, true) + CPUTiming.FetchCycles(0x20D27C0u, 1, true);
                        ctx.R4 = ctx.R13 + 0x00000014u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D287Cu);
                        // A pool-loaded address (from 0x020D287C) passed as R1 with the buffer in
                        // R0.
                        ctx.R1 = 0x02113002u;
                        {
                            var a16 = ctx.R4;
                            var b7 = 0x00000000u;
                            var result17 = a16 + b7;
                            ctx.N = (((int)(result17) < 0));
                            ctx.Z = (result17 == 0u);
                            ctx.C = result17 < a16;
                            ctx.V = (int)((a16 ^ result17) & (b7 ^ result17)) < 0;
                            ctx.R0 = result17;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x200FD34u, true);
                        ctx.R14 = 0x020D27C3u;
                        Recomp.PushActiveCall(0x020D27C2u);
                        Funcs.FUN_0200FD34(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D27C2u)) return;
                        pc = 0x020D27C2u;
                        break;
                    }
                    case 0x020D27C2u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27C0u, 3, true);
                        {
                            // FUN_0200FD20 gets the buffer address. Its R0 result is used in the
                            // next block as a byte offset into the buffer.
                            var a18 = ctx.R4;
                            var b8 = 0x00000000u;
                            var result19 = a18 + b8;
                            ctx.N = (((int)(result19) < 0));
                            ctx.Z = (result19 == 0u);
                            ctx.C = result19 < a18;
                            ctx.V = (int)((a18 ^ result19) & (b8 ^ result19)) < 0;
                            ctx.R0 = result19;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x200FD20u, true);
                        ctx.R14 = 0x020D27C9u;
                        Recomp.PushActiveCall(0x020D27C8u);
                        Funcs.FUN_0200FD20(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D27C8u)) return;
                        pc = 0x020D27C8u;
                        break;
                    }
                    case 0x020D27C8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27C0u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D2880u);
                        ctx.R1 = 0x02113018u;
                        {
                            // R0 = buffer + offset returned above. For example, a result of 6
                            // gives sp+0x1A, passed with the pool address 0x02113018.
                            var a20 = ctx.R4;
                            var b9 = ctx.R0;
                            var result21 = a20 + b9;
                            ctx.N = (((int)(result21) < 0));
                            ctx.Z = (result21 == 0u);
                            ctx.C = result21 < a20;
                            ctx.V = (int)((a20 ^ result21) & (b9 ^ result21)) < 0;
                            ctx.R0 = result21;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4u, true);
                        ctx.R14 = 0x020D27D1u;
                        Recomp.PushActiveCall(0x020D27D0u);
                        Funcs.FUN_0200FBC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D27D0u)) return;
                        pc = 0x020D27D0u;
                        break;
                    }
                    case 0x020D27D0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27C0u, 4, true);
                        // Reloads the routine's original argument from sp+8 as R0 and passes the
                        // buffer in R1.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x00000008u);
                        {
                            var a22 = ctx.R4;
                            var b10 = 0x00000000u;
                            var result23 = a22 + b10;
                            ctx.N = (((int)(result23) < 0));
                            ctx.Z = (result23 == 0u);
                            ctx.C = result23 < a22;
                            ctx.V = (int)((a22 ^ result23) & (b10 ^ result23)) < 0;
                            ctx.R1 = result23;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5B64u, true);
                        ctx.R14 = 0x020D27D9u;
                        Recomp.PushActiveCall(0x020D27D8u);
                        Funcs.FUN_020A5B64(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D27D8u)) return;
                        pc = 0x020D27D8u;
                        break;
                    }
                    case 0x020D27D8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27C0u, 2, true);
                        // FUN_020A5B64's result becomes the return value. This path jumps straight
                        // to the epilogue and skips the call sequence at 0x020D2846.
                        ctx.R4 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20D2870u, true);
                        pc = 0x020D2870u;
                        break;
                    }
                    // Table block. The three blocks starting here store into the record: +0x20 = 1
                    // if R4 != 0 else 0, then +0x24 = 1 if R4 == 0 else 0, then +0x28 = 1 if R4 ==
                    // 0 else 0. R4 = 0 gives 0,1,1 and R4 = 5 gives 1,0,0.
                    case 0x020D27DCu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27C0u, 2, true);
                        ctx.Z = (ctx.R4 == 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D27E2u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 1, true);
                            // R5 was 1, so this selects 0 (from R7) when R4 is zero.
                            ctx.R5 = ctx.R7;
                        }
                        pc = 0x020D27E2u;
                        break;
                    }
                    case 0x020D27E2u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 4, true);
                        ctx.R1 = 0x00000001u;
                        Memory.Write32(ctx.R0 + 0x00000020u, ctx.R5);
                        ctx.Z = (ctx.R4 == 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D27ECu, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 1, true);
                            // Clears R1 when R4 is nonzero, so +0x24 gets 1 only for R4 == 0.
                            ctx.R1 = 0x00000000u;
                        }
                        pc = 0x020D27ECu;
                        break;
                    }
                    case 0x020D27ECu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 4, true);
                        Memory.Write32(ctx.R0 + 0x00000024u, ctx.R1);
                        ctx.R1 = 0x00000001u;
                        {
                            // A CMP R4, #0. Only Z is used to pick the +0x28 flag.
                            var a24 = ctx.R4;
                            var b11 = 0x00000000u;
                            var result25 = a24 - b11;
                            ctx.Z = result25 == 0u;
                            ctx.C = (a24 >= b11);
                            ctx.V = (int)((a24 ^ b11) & (a24 ^ result25)) < 0;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D27F6u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 1, true);
                            ctx.R1 = 0x00000000u;
                        }
                        pc = 0x020D27F6u;
                        break;
                    }
                    case 0x020D27F6u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 2, true);
                        // This block is also reached by the backward branch from 0x020D2842, so it
                        // notes the block and checks events like the entry does.
                        Recomp.NoteBlock(ctx, 0x020D27F6u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D27F6u);
                        Memory.Write32(ctx.R0 + 0x00000028u, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2846u, true);
                        pc = 0x020D2846u;
                        break;
                    }
                    // Table block storing the inverse pair: +0x20 = 1 if R4 == 0 else 0, and +0x24
                    // = 1 if R4 != 0 else 0. R4 = 0 gives 1,0 and R4 = 3 gives 0,1.
                    case 0x020D27FAu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 2, true);
                        ctx.Z = (ctx.R4 == 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2800u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D27E0u, 1, true);
                            ctx.R5 = ctx.R7;
                        }
                        pc = 0x020D2800u;
                        break;
                    }
                    case 0x020D2800u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 4, true);
                        ctx.R1 = 0x00000001u;
                        Memory.Write32(ctx.R0 + 0x00000020u, ctx.R5);
                        {
                            var a26 = ctx.R4;
                            var b12 = 0x00000000u;
                            var result27 = a26 - b12;
                            ctx.Z = result27 == 0u;
                            ctx.C = a26 >= b12;
                            ctx.V = (int)((a26 ^ b12) & (a26 ^ result27)) < 0;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D280Au, true);
                        }
                        else
                        {
                            // Clears R1 when R4 is zero.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 1, true);
                            ctx.R1 = 0x00000000u;
                        }
                        pc = 0x020D280Au;
                        break;
                    }
                    case 0x020D280Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 2, true);
                        Memory.Write32(ctx.R0 + 0x00000024u, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2846u, true);
                        pc = 0x020D2846u;
                        break;
                    }
                    case 0x020D280Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 2, true);
                        // Table block storing R4 unchanged into +0x28.
                        Memory.Write32(ctx.R0 + 0x00000028u, ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2846u, true);
                        pc = 0x020D2846u;
                        break;
                    }
                    case 0x020D2812u:
                    {
                        // Table block that only branches on to 0x020D2844, which stores R4 into
                        // +0x20.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2844u, true);
                        pc = 0x020D2844u;
                        break;
                    }
                    case 0x020D2814u:
                    {
                        // Table block copying four consecutive words, +0x6C to +0x78 of the
                        // pool-loaded base, into record fields +0x20 to +0x2C in order.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2800u, 6, true) + CPUTiming.FetchCycles(0x20D2820u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D2884u);
                        ctx.R1 = 0x0227AD78u;
                        ctx.R2 = Loads.Word(ctx.R1 + 0x0000006Cu);
                        Memory.Write32(ctx.R0 + 0x00000020u, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R1 + 0x00000070u);
                        Memory.Write32(ctx.R0 + 0x00000024u, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R1 + 0x00000074u);
                        Memory.Write32(ctx.R0 + 0x00000028u, ctx.R2);
                        ctx.R1 = Loads.Word(ctx.R1 + 0x00000078u);
                        Memory.Write32(ctx.R0 + 0x0000002Cu, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2846u, true);
                        pc = 0x020D2846u;
                        break;
                    }
                    // Table block whose three blocks store +0x20 = (R4 != 0), +0x24 = (R4 != 1)
                    // and +0x28 = (R4 != 2). The +0x28 store goes through 0x020D2842 and
                    // 0x020D27F6. R4 = 0 gives 1 at +0x20? No: 0,1,1; R4 = 1 gives 1,0,1; R4 = 2
                    // gives 1,1,0.
                    case 0x020D2828u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2820u, 2, true);
                        ctx.Z = (ctx.R4 == 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D282Eu, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2820u, 1, true);
                            ctx.R5 = ctx.R7;
                        }
                        pc = 0x020D282Eu;
                        break;
                    }
                    case 0x020D282Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2820u, 4, true);
                        ctx.R1 = 0x00000001u;
                        Memory.Write32(ctx.R0 + 0x00000020u, ctx.R5);
                        // Z is set exactly when R4 == 1, and that clears R1.
                        var decremented = ctx.R4 - 1u;
                        ctx.Z = (decremented == 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2838u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2820u, 1, true);
                            ctx.R1 = 0x00000000u;
                        }
                        pc = 0x020D2838u;
                        break;
                    }
                    case 0x020D2838u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2820u, 4, true);
                        Memory.Write32(ctx.R0 + 0x00000024u, ctx.R1);
                        ctx.R1 = 0x00000001u;
                        {
                            // A CMP R4, #2. Equality clears R1 before it is stored at +0x28.
                            var a28 = ctx.R4;
                            var b13 = 0x00000002u;
                            var result29 = a28 - b13;
                            ctx.Z = result29 == 0u;
                            ctx.C = a28 >= b13;
                            ctx.V = (int)((a28 ^ b13) & (a28 ^ result29)) < 0;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2842u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 1, true);
                            ctx.R1 = 0x00000000u;
                        }
                        pc = 0x020D2842u;
                        break;
                    }
                    case 0x020D2842u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 1, true);
                        // Branches back to 0x020D27F6 to reuse its store of R1 into +0x28 and its
                        // jump to 0x020D2846.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D27F6u, true);
                        pc = 0x020D27F6u;
                        break;
                    }
                    case 0x020D2844u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 1, true);
                        // Stores R4 into +0x20 and falls through to 0x020D2846.
                        Memory.Write32(ctx.R0 + 0x00000020u, ctx.R4);
                        pc = 0x020D2846u;
                        break;
                    }
                    // Every table path joins here. R4 is reused as a loop counter, so the earlier
                    // call result in R4 is not kept.
                    case 0x020D2846u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 1, true);
                        {
                            var value30 = 0x00000004u;
                            ctx.N = (((int)(value30) < 0));
                            ctx.Z = (value30 == 0u);
                            ctx.R4 = value30;
                        }
                        pc = 0x020D2848u;
                        break;
                    }
                    case 0x020D2848u:
                    {
                        // Loop head, reached again by a backward branch, so it notes the block and
                        // checks events on every iteration.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 2, true);
                        Recomp.NoteBlock(ctx, 0x020D2848u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D2848u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
                        ctx.R14 = 0x020D284Du;
                        Recomp.PushActiveCall(0x020D284Cu);
                        Funcs.FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D284Cu)) return;
                        pc = 0x020D284Cu;
                        break;
                    }
                    case 0x020D284Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 3, true);
                        // SUBS R4, #1 followed by a signed greater-than test (!Z and N == V). With
                        // R4 unchanged by the callee, it counts 4→3, 3→2 and 2→1 looping back,
                        // then 1→0 falls through: four calls to FUN_020249A8.
                        ctx.R4 = ctx.R4 - 1u;
                        {
                            var a31 = ctx.R4;
                            var b14 = 0x00000000u;
                            var result32 = a31 - b14;
                            ctx.N = (((int)(result32) < 0));
                            ctx.Z = (result32 == 0u);
                            ctx.C = a31 >= b14;
                            ctx.V = (int)((a31 ^ b14) & (a31 ^ result32)) < 0;
                        }
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2848u, true);
                            pc = 0x020D2848u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 4, true);
                        // After the loop, FUN_02024758 gets (8, 3), then FUN_02024788 gets 0. R4
                        // is zeroed and becomes the return value on these paths.
                        ctx.R0 = 0x00000008u;
                        var value33 = 0x00000003u;
                        ctx.N = (((int)(value33) < 0));
                        ctx.Z = (value33 == 0u);
                        ctx.R1 = value33;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024758u, true);
                        ctx.R14 = 0x020D285Bu;
                        Recomp.PushActiveCall(0x020D285Au);
                        Funcs.FUN_02024758(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D285Au)) return;
                        pc = 0x020D285Au;
                        break;
                    }
                    case 0x020D285Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2840u, 3, true) + CPUTiming.FetchCycles(0x20D2860u, 1, true);
                        ctx.R0 = 0x00000000u;
                        var value34 = 0x00000000u;
                        ctx.N = (((int)(value34) < 0));
                        ctx.Z = (value34 == 0u);
                        ctx.R4 = value34;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024788u, true);
                        ctx.R14 = 0x020D2863u;
                        Recomp.PushActiveCall(0x020D2862u);
                        Funcs.FUN_02024788(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2862u)) return;
                        pc = 0x020D2862u;
                        break;
                    }
                    case 0x020D2862u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20D2860u, 7, true);
                        // The four register arguments are 0x2F, 0, 0 and 0x10. The fifth argument
                        // is stored at sp+0 as the stack-passed argument, using the zeroed R4.
                        ctx.R0 = 0x0000002Fu;
                        ctx.R1 = 0x00000000u;
                        ctx.R2 = 0x00000000u;
                        var value35 = 0x00000010u;
                        ctx.N = (((int)(value35) < 0));
                        ctx.Z = (value35 == 0u);
                        ctx.R3 = value35;
                        Memory.Write32(ctx.R13 + 0u, ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCAA0u, true);
                        ctx.R14 = 0x020D2871u;
                        Recomp.PushActiveCall(0x020D2870u);
                        Funcs.FUN_020CCAA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2870u)) return;
                        pc = 0x020D2870u;
                        break;
                    }
                    // Epilogue, shared by both paths. Returns R4 in R0: FUN_020A5B64's result on
                    // the default path, or 0 after the table paths.
                    case 0x020D2870u:
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D2860u, 3, true);
                        {
                            var a41 = ctx.R4;
                            var b16 = 0x00000000u;
                            var result42 = a41 + b16;
                            ctx.N = (((int)(result42) < 0));
                            ctx.Z = (result42 == 0u);
                            ctx.C = result42 < a41;
                            ctx.V = (int)((a41 ^ result42) & (b16 ^ result42)) < 0;
                            ctx.R0 = result42;
                        }
                        // Drops the 0x114-byte frame so R13 points back at the saved registers.
                        ctx.R13 = ctx.R13 + 0x00000114u;
                        var sp2 = ctx.R13;
                        var tmp3 = sp2;
                        // Mirrors POP {R4–R7, PC}. The fifth word is the saved LR, used as the
                        // return target instead of being written to a register.
                        ctx.R4 = Memory.Read32(tmp3 + 0u);
                        ctx.R5 = Memory.Read32(tmp3 + 4u);
                        ctx.R6 = Memory.Read32(tmp3 + 8u);
                        ctx.R7 = Memory.Read32(tmp3 + 12u);
                        var loadValue43 = Memory.Read32(tmp3 + 16u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 5, false);
                        ctx.R13 = sp2 + 0x00000014u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(loadValue43, (loadValue43 & 1u) != 0u);
                        var returnTarget = loadValue43 & ~1u;
                        // A popped LR that differs from the caller's return address at entry is
                        // handled as a jump rather than a return.
                        if (returnTarget != ret1)
                        {
                            // When the target is a block start in this routine, execution
                            // continues there inside the same loop.
                            if (returnTarget is 0x020D27B8u or 0x020D27DCu or 0x020D27E2u or 0x020D27ECu or 0x020D27F6u
                                or 0x020D27FAu or 0x020D2800u or 0x020D280Au or 0x020D280Eu or 0x020D2812u
                                or 0x020D2814u or 0x020D2828u or 0x020D282Eu or 0x020D2838u or 0x020D2842u
                                or 0x020D2844u or 0x020D2846u or 0x020D2848u or 0x020D2870u)
                            {
                                pc = returnTarget;
                                break;
                            }
                            // Unsigned range check covering 0x020D2712 to 0x020D2887; addresses
                            // below 0x020D2712 wrap and fail. A target inside that span but not a
                            // block start has no case and raises JumpError.
                            if (returnTarget - 0x020D2712u < 374u)
                            {
                                throw Recomp.JumpError("FUN_020D2710", 0x20D2874u, loadValue43);
                            }
                            // For a target outside this routine, transfers control to it, then
                            // TailJump receives the current LR and the expected return address
                            // ret1.
                            var lr5 = ctx.R14;
                            Recomp.IndirectJump(ctx, loadValue43);
                            Recomp.TailJump(ctx, lr5, ret1);
                        }
                        // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address
                        // before returning to the caller.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((loadValue43 & 0x00000001u) << 5), 0b11111111);
                        // The popped address matched ret1, so the host method returns to its
                        // caller after the Thumb state bit is set.
                        return;
                    }
                }
            }
        }
    }
}
