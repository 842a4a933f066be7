/*
 * Two Thumb routines run as C# against the shared RecompContext register file and emulated memory,
 * adding to Scheduler.Cycles as each block executes. FUN_020BF138 follows the pointer at R0+0x10,
 * tests the halfword at +2 and bit fields of the word at +0x10 of what it points to, and returns
 * 1, 0 or 0xFFFFFFFF in R0. FUN_020BF184 saves R3–R5 and R14 on the emulated stack and calls
 * FUN_020185C8 on the 64-bit pairs held in the structure at R0. It adds the 64-bit value at +0x10
 * to the call's result and writes the sum back to +0, and when R1 was nonzero it calls
 * FUN_020185C8 a second time before returning a high word. In both, a pending resume jumps
 * straight to a labelled block, events are serviced once cycles reach NextEvent, and each return
 * compares its target with the entry return address before falling back to an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// FUN_020BF138 at 0x020BF138
            /// </summary>
            public static void FUN_020BF138(RecompContext ctx)
            {
                // Records entry and keeps the caller's return address with the Thumb bit cleared;
                // each exit compares the live R14 against it to choose between a plain return and
                // a jump elsewhere.
                Recomp.NoteEntry(0x020BF138);
                uint entryReturn = ctx.R14 & ~1u;
                // When a resume is pending, TakePendingResume picks the block whose address
                // matches it, so execution continues mid-function with the registers as they
                // already stand in ctx instead of from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020BF150))
                    {
                        goto ResumeBlock_7e;
                    }
                    if (Recomp.TakePendingResume(0x020BF16C))
                    {
                        goto ResumeBlock_101;
                    }
                    if (Recomp.TakePendingResume(0x020BF176))
                    {
                        goto ResumeBlock_143;
                    }
                    if (Recomp.TakePendingResume(0x020BF17C))
                    {
                        goto ResumeBlock_127;
                    }
                }
                // Charges fetch cycles for the first block, notes it, and services scheduler
                // events once the cycle count has reached NextEvent, before any guest memory is
                // read.
                Scheduler.Cycles += CPUTiming.FetchCycles(34337056, 3, true);
                Recomp.NoteBlock(ctx, 34337080);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34337080);
                // R2 = word at R0+0x10; a zero value takes the early exit at ResumeBlock_127 and
                // returns 0, so nothing is read through it.
                ctx.R2 = Loads.Word(ctx.R0 + 0x10);
                uint v28 = ctx.R2;
                uint v29 = 0u;
                uint v30 = (v28 - v29);
                ctx.Z = (v30 == 0);
                ctx.C = (v28 >= v29);
                ctx.V = ((((v28 ^ v29) & (v28 ^ v30)) & 0x80000000u) != 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337148, true);
                    goto ResumeBlock_127;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34337056, 1, true) + CPUTiming.FetchCycles(34337088, 2, true);
                // R0 = halfword at R2+2; it stays in R0 through the later blocks and is the value
                // tested against 67, the range 65..90 and 4101.
                ctx.R0 = Loads.Halfword(ctx.R2 + 0x2);
                uint v32 = ctx.R0;
                uint v33 = 67u;
                uint v34 = (v32 - v33);
                ctx.Z = (v34 == 0);
                ctx.V = ((((v32 ^ v33) & (v32 ^ v34)) & 0x80000000u) != 0);
                // A halfword other than 67 skips straight to the field checks at ResumeBlock_7e.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337104, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34337088, 4, true);
                    // Shifting left 11 and then right 31 isolates bit 20 of the word at R2+0x10:
                    // 0x00100000 gives 1, 0x000FFFFF gives 0.
                    ctx.R1 = Loads.Word(ctx.R2 + 0x10);
                    ctx.R1 = (uint)(ctx.R1 << (int)0x0B);
                    uint v42 = (uint)(ctx.R1 >> 0x1F);
                    ctx.Z = (v42 == 0);
                    ctx.C = ((ctx.R1 & 0x40000000u) != 0);
                    ctx.R1 = v42;
                    // With halfword 67 and bit 20 clear the function returns 1 here; with bit 20
                    // set it continues at ResumeBlock_7e like any other halfword.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34337104, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34337088, 2, true);
                        uint v47 = 1u;
                        ctx.N = ((int)(v47) < 0);
                        ctx.Z = (v47 == 0);
                        ctx.R0 = v47;
                        // Return path with R14 as the target: a target other than the entry return
                        // that is one of the four resume addresses re-enters this function, one
                        // elsewhere in 0x020BF13A..0x020BF183 raises JumpError, and any other goes
                        // through IndirectJump and then TailJump.
                        uint v50 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(v50, ((v50 & 1) != 0));
                        if ((v50 & ~1u) != entryReturn)
                        {
                            switch (v50 & ~1u)
                            {
                                case 0x020BF150: goto ResumeBlock_7e;
                                case 0x020BF16C: goto ResumeBlock_101;
                                case 0x020BF176: goto ResumeBlock_143;
                                case 0x020BF17C: goto ResumeBlock_127;
                            }
                            if ((((v50) & ~1u) >= 0x020BF13A) && (((v50) & ~1u) <= 0x020BF183)) throw Recomp.JumpError("FUN_020BF138", 0x020BF14E, v50);
                            uint v49 = ctx.R14;
                            Recomp.IndirectJump(ctx, v50);
                            Recomp.TailJump(ctx, v49, entryReturn);
                        }
                        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 as an ARM BX
                        // does, keeping the other CPSR bits.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 0x1u) >> 0) << 5), 255);
                        return;
                    }
                }
                // Re-reads the word at R2+0x10 and leaves its bit 20 in R2, which ResumeBlock_101
                // tests later; R1 keeps the whole word for the next field.
                ResumeBlock_7e:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337088, 4, true);
                ctx.R1 = Loads.Word(ctx.R2 + 0x10);
                uint v64 = (uint)(ctx.R1 << (int)0x0B);
                uint v65 = (uint)(v64 >> 0x1F);
                ctx.Z = (v65 == 0);
                ctx.R2 = v65;
                // Bit 20 set: skips the halfword range test and goes straight to the 4101 check
                // with R2 = 1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337132, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34337088, 4, true);
                    // Shifting left 1 and then right 29 extracts bits 30..28 as a value 0..7;
                    // 0x10000000 gives 1 and 0x40000000 gives 4, and either value sends control to
                    // ResumeBlock_101 with R2 = 0, which returns 0.
                    uint v68 = (uint)(ctx.R1 << (int)0x1);
                    uint v69 = (uint)(v68 >> 0x1D);
                    ctx.R1 = v69;
                    uint v72 = (v69 - 1);
                    ctx.Z = (v72 == 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34337132, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 2, true);
                        uint v75 = (v69 - 4);
                        ctx.Z = (v75 == 0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34337132, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 2, true);
                            // Unsigned range test on the halfword: up to 64 falls to
                            // ResumeBlock_101, 65..90 jumps to ResumeBlock_143 and returns
                            // 0xFFFFFFFF, 91 or more also falls to ResumeBlock_101; for example 72
                            // passes both compares and returns 0xFFFFFFFF.
                            uint v78 = ctx.R0;
                            uint v79 = 64u;
                            uint v80 = (v78 - v79);
                            ctx.Z = (v80 == 0);
                            ctx.C = (v78 >= v79);
                            if ((!ctx.C || ctx.Z))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34337132, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 2, true);
                                uint v84 = ctx.R0;
                                uint v85 = 91u;
                                uint v86 = (v84 - v85);
                                ctx.C = (v84 >= v85);
                                ctx.V = ((((v84 ^ v85) & (v84 ^ v86)) & 0x80000000u) != 0);
                                if ((ctx.C == false))
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34337142, true);
                                    goto ResumeBlock_143;
                                }
                            }
                        }
                    }
                }
                // This block returns 0xFFFFFFFF when R2 is 1 and the halfword equals 4101, and 0
                // otherwise; on the fall-through paths from the range test R2 is 0, so those end
                // in 0.
                ResumeBlock_101:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 2, true);
                uint v90 = ctx.R2;
                uint v91 = 1u;
                uint v92 = (v90 - v91);
                ctx.Z = (v92 == 0);
                ctx.C = (v90 >= v91);
                ctx.V = ((((v90 ^ v91) & (v90 ^ v92)) & 0x80000000u) != 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337148, true);
                    goto ResumeBlock_127;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34337152);
                // The 4101 constant is charged as a word read at 34337152 on top of the fetch
                // cycles.
                ctx.R1 = 4101u;
                uint v96 = ctx.R0;
                uint v97 = ctx.R1;
                uint v98 = (v96 - v97);
                ctx.Z = (v98 == 0);
                ctx.C = (v96 >= v97);
                ctx.V = ((((v96 ^ v97) & (v96 ^ v98)) & 0x80000000u) != 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337148, true);
                    goto ResumeBlock_127;
                }
                // Result 0xFFFFFFFF: R0 is cleared and then inverted, which also leaves N set and
                // Z clear.
                ResumeBlock_143:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 3, true);
                ctx.R0 = 0u;
                uint v101 = (uint)~ctx.R0;
                ctx.N = ((int)(v101) < 0);
                ctx.Z = (v101 == 0);
                ctx.R0 = v101;
                uint v104 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v104, ((v104 & 1) != 0));
                // Same return dispatch as the first exit, with 0x020BF17A as the site reported in
                // any JumpError.
                if ((v104 & ~1u) != entryReturn)
                {
                    switch (v104 & ~1u)
                    {
                        case 0x020BF150: goto ResumeBlock_7e;
                        case 0x020BF16C: goto ResumeBlock_101;
                        case 0x020BF176: goto ResumeBlock_143;
                        case 0x020BF17C: goto ResumeBlock_127;
                    }
                    if ((((v104) & ~1u) >= 0x020BF13A) && (((v104) & ~1u) <= 0x020BF183)) throw Recomp.JumpError("FUN_020BF138", 0x020BF17A, v104);
                    uint v103 = ctx.R14;
                    Recomp.IndirectJump(ctx, v104);
                    Recomp.TailJump(ctx, v103, entryReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 0x1u) >> 0) << 5), 255);
                return;
                // Result 0 with Z set; reached from the zero-pointer check and from
                // ResumeBlock_101 when either of its tests fails.
                ResumeBlock_127:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337120, 2, true);
                uint v108 = 0u;
                ctx.N = ((int)(v108) < 0);
                ctx.Z = (v108 == 0);
                ctx.R0 = v108;
                uint v111 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v111, ((v111 & 1) != 0));
                if ((v111 & ~1u) != entryReturn)
                {
                    switch (v111 & ~1u)
                    {
                        case 0x020BF150: goto ResumeBlock_7e;
                        case 0x020BF16C: goto ResumeBlock_101;
                        case 0x020BF176: goto ResumeBlock_143;
                        case 0x020BF17C: goto ResumeBlock_127;
                    }
                    if ((((v111) & ~1u) >= 0x020BF13A) && (((v111) & ~1u) <= 0x020BF183)) throw Recomp.JumpError("FUN_020BF138", 0x020BF17E, v111);
                    uint v110 = ctx.R14;
                    Recomp.IndirectJump(ctx, v111);
                    Recomp.TailJump(ctx, v110, entryReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 0x1u) >> 0) << 5), 255);
            }
            
            /// <summary>
            /// FUN_020BF184 at 0x020BF184
            /// </summary>
            public static void FUN_020BF184(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BF184);
                uint entryReturn = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Resume targets are the return points of the two calls (0x020BF196,
                    // 0x020BF1B2) and the epilogue; resuming there relies on the 16-byte frame
                    // pushed below being on the emulated stack.
                    if (Recomp.TakePendingResume(0x020BF196))
                    {
                        goto ResumeBlock_58;
                    }
                    if (Recomp.TakePendingResume(0x020BF1B2))
                    {
                        goto ResumeBlock_99;
                    }
                    if (Recomp.TakePendingResume(0x020BF1B4))
                    {
                        goto ResumeBlock_120;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34337152, 9, true);
                Recomp.NoteBlock(ctx, 34337156);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34337156);
                // Pushes R3, R4, R5 and R14 as a 16-byte frame below R13, with R3 at the lowest
                // address, then moves R13 down; the epilogue pops them in the same order and takes
                // the saved R14 as the return target.
                uint v6 = ctx.R13;
                uint v7 = (uint)(v6 - 16);
                Memory.Write32(v7, ctx.R3);
                Memory.Write32(v7 + 4, ctx.R4);
                Memory.Write32(v7 + 8, ctx.R5);
                Memory.Write32(v7 + 12, ctx.R14);
                // A saving for the four consecutive stores is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v7, 4, true);
                ctx.R13 = (uint)(v6 - 16);
                // R5 keeps the structure pointer across both calls and R4 keeps the incoming R1;
                // adding 0 is a flag-setting move.
                ctx.R5 = ctx.R0;
                uint v9 = ctx.R1;
                uint v10 = 0u;
                uint v11 = (uint)(v9 + v10);
                ctx.N = ((int)(v11) < 0);
                ctx.Z = (v11 == 0);
                ctx.C = (v11 < v9);
                ctx.V = ((((v9 ^ v11) & (v10 ^ v11)) & 0x80000000u) != 0);
                ctx.R4 = v11;
                // Arguments: R1:R0 is the 64-bit pair at +8/+0xC and R3:R2 the pair at +0/+4, low
                // word first.
                ctx.R0 = Loads.Word(ctx.R5 + 0x8);
                ctx.R1 = Loads.Word(ctx.R5 + 0xC);
                ctx.R2 = Loads.Word(ctx.R5);
                ctx.R3 = Loads.Word(ctx.R5 + 0x4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
                // R14 = 0x020BF197, the address after the call with bit 0 set for Thumb;
                // PushActiveCall records 0x020BF196 as the resume point while the callee runs.
                ctx.R14 = 34337175;
                Recomp.PushActiveCall(0x020BF196);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this address, the
                // function returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF196)) return;
                ResumeBlock_58:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337152, 5, true) + CPUTiming.FetchCycles(34337184, 3, true);
                // Adds the 64-bit value at +0x10/+0x14 to the returned R1:R0, carrying out of the
                // low word, and stores the sum over +0/+4; for example a low word 0xFFFFFFFF plus
                // 1 gives low 0 and adds 1 to the high word.
                ctx.R2 = Loads.Word(ctx.R5 + 0x10);
                ctx.R3 = Loads.Word(ctx.R5 + 0x14);
                uint v16 = ctx.R2;
                uint v17 = ctx.R0;
                uint v18 = (uint)(v16 + v17);
                ctx.C = (v18 < v16);
                ctx.R0 = v18;
                ctx.R3 = (uint)(ctx.R3 + ctx.R1 + ((bool)(ctx.C) ? 1u : 0u));
                Memory.Write32(ctx.R5, ctx.R0);
                Memory.Write32(ctx.R5 + 4, ctx.R3);
                uint v21 = ctx.R4;
                // When R4, the original R1, is zero the second call is skipped and the high word
                // of the sum is returned in R0.
                ctx.Z = (v21 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34337204, true);
                    goto ResumeBlock_120;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34337184, 6, true);
                // Second call arguments: R1:R0 = the sum's high word zero-extended, R3:R2 = R4
                // zero-extended.
                ctx.R0 = ctx.R3;
                ctx.R1 = 0u;
                ctx.R3 = 0u;
                uint v24 = ctx.R4;
                uint v25 = 0u;
                uint v26 = (uint)(v24 + v25);
                ctx.N = ((int)(v26) < 0);
                ctx.Z = (v26 == 0);
                ctx.C = (v26 < v24);
                ctx.V = ((((v24 ^ v26) & (v25 ^ v26)) & 0x80000000u) != 0);
                ctx.R2 = v26;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
                ctx.R14 = 34337203;
                Recomp.PushActiveCall(0x020BF1B2);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF1B2)) return;
                ResumeBlock_99:
                Scheduler.Cycles += CPUTiming.FetchCycles(34337184, 1, true);
                // The high word R1 of the second call's result becomes the return value through
                // R3.
                ctx.R3 = ctx.R1;
                ResumeBlock_120:
                uint v37;
                // The loop holds the epilogue: R0 = R3, then R3, R4, R5 and the return target are
                // popped. A popped target equal to 0x020BF1B4, the epilogue itself, reruns it on
                // the next frame; targets elsewhere in 0x020BF186..0x020BF1B7 raise JumpError, and
                // any other goes through IndirectJump and TailJump.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34337184, 2, true);
                    uint v28 = ctx.R3;
                    uint v29 = 0u;
                    uint v30 = (uint)(v28 + v29);
                    ctx.N = ((int)(v30) < 0);
                    ctx.Z = (v30 == 0);
                    ctx.C = (v30 < v28);
                    ctx.V = ((((v28 ^ v30) & (v29 ^ v30)) & 0x80000000u) != 0);
                    ctx.R0 = v30;
                    uint v33 = ctx.R13;
                    uint v34 = v33;
                    ctx.R3 = Memory.Read32(v34);
                    ctx.R4 = Memory.Read32(v34 + 4);
                    ctx.R5 = Memory.Read32(v34 + 8);
                    v37 = Memory.Read32(v34 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v34, 4, false);
                    ctx.R13 = (uint)(v33 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(v37, ((v37 & 1) != 0));
                    if ((v37 & ~1u) != entryReturn)
                    {
                        if ((v37 & ~1u) == 0x020BF1B4) continue;
                        if ((((v37) & ~1u) >= 0x020BF186) && (((v37) & ~1u) <= 0x020BF1B7)) throw Recomp.JumpError("FUN_020BF184", 0x020BF1B6, v37);
                        uint v38 = ctx.R14;
                        Recomp.IndirectJump(ctx, v37);
                        Recomp.TailJump(ctx, v38, entryReturn);
                    }
                    break;
                }
                // The Thumb bit comes from bit 0 of the popped target, not from R14, since the
                // return goes through the popped value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v37 & 0x1u) >> 0) << 5), 255);
            }
        }
    }
}
