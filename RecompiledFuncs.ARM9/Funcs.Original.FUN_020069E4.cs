/*
 * Links the object in R0 onto a list and prepares storage for it, between calls to FUN_02004984
 * and FUN_02004998. The result of FUN_02004984 is kept at [SP+4] and handed back to FUN_02004998.
 * The list walk, the test on the incoming R2 (kept in R7) and the slot search run only when
 * FUN_020066F0 returns zero; that path sets bit 0 of object offset 0x14 and returns 1, and
 * otherwise R0 is 0. R7 up to 3 passes the object itself to FUN_0200D3BC, 4 to 15 claims the first
 * free 16-byte slot of a table at 34691576, and larger values call FUN_02004C7C. Every block label
 * doubles as a resume point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020069E4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020069E4);
                uint resumeControl = ctx.R14 & ~1u;
                // Each pending-resume address maps to the block that starts there, so an unwind
                // re-enters mid-function with the registers and stack frame as they were. Only the
                // first matching site is taken.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020069F4)) goto block_4_020069f4;
                    if (Recomp.TakePendingResume(0x020069FE)) goto block_5_020069fe;
                    if (Recomp.TakePendingResume(0x02006A0C)) goto block_6_02006a0c;
                    if (Recomp.TakePendingResume(0x02006A14)) goto block_7_02006a14;
                    if (Recomp.TakePendingResume(0x02006A28)) goto block_8_02006a28;
                    if (Recomp.TakePendingResume(0x02006A2A)) goto block_9_02006a2a;
                    if (Recomp.TakePendingResume(0x02006A30)) goto block_10_02006a30;
                    if (Recomp.TakePendingResume(0x02006A38)) goto block_11_02006a38;
                    if (Recomp.TakePendingResume(0x02006A3A)) goto block_12_02006a3a;
                    if (Recomp.TakePendingResume(0x02006A50)) goto block_13_02006a50;
                    if (Recomp.TakePendingResume(0x02006A54)) goto block_14_02006a54;
                    if (Recomp.TakePendingResume(0x02006A58)) goto block_15_02006a58;
                    if (Recomp.TakePendingResume(0x02006A5C)) goto block_16_02006a5c;
                    if (Recomp.TakePendingResume(0x02006A64)) goto block_17_02006a64;
                    if (Recomp.TakePendingResume(0x02006A6A)) goto block_18_02006a6a;
                }
                // Charges fetch cycles, marks the block, and services scheduler events once the
                // cycle count reaches the next event deadline.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020069E0, 8, true);
                Recomp.NoteBlock(ctx, 0x020069E4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020069E4);
                // Saves R3-R7 and LR in the 24 bytes below SP, then reserves 8 more bytes: [SP+0]
                // holds the incoming R1 and [SP+4] will hold the FUN_02004984 result.
                Memory.Write32(ctx.R13 + 0xFFFFFFE8, ctx.R3);
                Memory.Write32(ctx.R13 + 0xFFFFFFEC, ctx.R4);
                Memory.Write32(ctx.R13 + 0xFFFFFFF0, ctx.R5);
                Memory.Write32(ctx.R13 + 0xFFFFFFF4, ctx.R6);
                Memory.Write32(ctx.R13 + 0xFFFFFFF8, ctx.R7);
                Memory.Write32(ctx.R13 + 0xFFFFFFFC, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0xFFFFFFE8, 6, true);
                ctx.R13 = ctx.R13 + 0xFFFFFFE8;
                ctx.R13 = ctx.R13 + 0xFFFFFFF8;
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                // R5 keeps the incoming R0 and R7 the incoming R2 for the whole body; both are
                // restored from the stack on exit.
                ctx.R5 = ctx.R0;
                uint _func_0x020069EAF039154Ba = ctx.R2;
                uint _func_0x020069EAF039154Bb = 0;
                uint _func_0x020069EAF039154Bc = _func_0x020069EAF039154Ba + _func_0x020069EAF039154Bb;
                ctx.C = (_func_0x020069EAF039154Bc < _func_0x020069EAF039154Ba);
                ctx.V = (((_func_0x020069EAF039154Ba ^ _func_0x020069EAF039154Bc) & (_func_0x020069EAF039154Bb ^ _func_0x020069EAF039154Bc)) >> 31) != 0;
                ctx.R7 = _func_0x020069EAF039154Bc;
                // R4 = 0 is the default return value, and it stays 0 when FUN_020066F0 reports
                // nonzero.
                uint _func_0x020069EAF039154Bd = 0;
                ctx.N = (_func_0x020069EAF039154Bd >> 31) != 0;
                ctx.Z = _func_0x020069EAF039154Bd == 0;
                ctx.R4 = _func_0x020069EAF039154Bd;
                // The false argument charges an ARM-state branch, unlike the Thumb-state targets
                // used elsewhere in this method.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14 = 0x020069F5;
                Recomp.PushActiveCall(0x020069F4);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020069F4))
                    return;
            block_4_020069f4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020069E0, 0x5, true);
                // Keeps the result of FUN_02004984 for the closing FUN_02004998 call, then calls
                // FUN_020066F0 with R0 = incoming R1 and R1 = incoming R2.
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
                uint _func_0x020069E4ac41c00b4a = ctx.R7;
                uint _func_0x020069E4ac41c00b4b = 0;
                uint _func_0x020069E4ac41c00b4c = _func_0x020069E4ac41c00b4a + _func_0x020069E4ac41c00b4b;
                ctx.N = (_func_0x020069E4ac41c00b4c >> 31) != 0;
                ctx.Z = _func_0x020069E4ac41c00b4c == 0;
                ctx.C = (_func_0x020069E4ac41c00b4c < _func_0x020069E4ac41c00b4a);
                ctx.V = (((_func_0x020069E4ac41c00b4a ^ _func_0x020069E4ac41c00b4c) & (_func_0x020069E4ac41c00b4b ^ _func_0x020069E4ac41c00b4c)) >> 31) != 0;
                ctx.R1 = _func_0x020069E4ac41c00b4c;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066F0, true);
                ctx.R14 = 0x020069FF;
                Recomp.PushActiveCall(0x020069FE);
                Funcs.FUN_020066F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020069FE))
                    return;
            block_5_020069fe:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020069E0, 0x1, true) + CPUTiming.FetchCycles(0x02006A00, 0x1, true);
                // CMP R0, #0 on the result of FUN_020066F0. A nonzero result skips all list and
                // slot work and goes straight to FUN_02004998 with R4 still 0.
                uint _func_0x02006A06319dea1952a = ctx.R0;
                uint _func_0x02006A06319dea1952b = 0;
                uint _func_0x02006A06319dea1952c = _func_0x02006A06319dea1952a - _func_0x02006A06319dea1952b;
                ctx.N = (_func_0x02006A06319dea1952c >> 31) != 0;
                ctx.Z = _func_0x02006A06319dea1952c == 0;
                ctx.C = (_func_0x02006A06319dea1952a >= _func_0x02006A06319dea1952b);
                ctx.V = (((_func_0x02006A06319dea1952a ^ _func_0x02006A06319dea1952b) & (_func_0x02006A06319dea1952a ^ _func_0x02006A06319dea1952c)) >> 31) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A64, true);
                    goto block_17_02006a64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A00, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006A70);
                // R0 and R1 both get the list head address from the literal pool. If the head word
                // is zero the list is empty, and R1 already points at the word to fill.
                ctx.R0 = 34691560;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006A74);
                ctx.R1 = 34691560;
                ctx.R0 = Loads.Word(ctx.R0 + 0x0);
                uint _func_0x020069F852198fdc7f = ctx.R0;
                ctx.Z = _func_0x020069F852198fdc7f == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A14, true);
                    goto block_7_02006a14;
                }
            // Walks the list through the next pointer at offset 4 of each node, also serving as a
            // resume and event point. R1 tracks the address of the current next field and R0 its
            // value, stopping at the first zero; with two nodes A and B, R1 ends at B + 4.
            block_6_02006a0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A00, 0x4, true);
                Recomp.NoteBlock(ctx, 0x02006A0C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02006A0C);
                uint _func_0x020069F8aa5dc111d = ctx.R0;
                uint _func_0x020069F8aa5dc111c = _func_0x020069F8aa5dc111d + 0x4;
                ctx.R1 = _func_0x020069F8aa5dc111c;
                ctx.R0 = Loads.Word(_func_0x020069F8aa5dc111d + 0x4);
                uint _func_0x020069F8aa5dc1120 = ctx.R0;
                ctx.Z = _func_0x020069F8aa5dc1120 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A0C, true);
                    goto block_6_02006a0c;
                }
            block_7_02006a14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A00, 0x3, true);
                // Links the object in as the last node by writing its address into the zero next
                // field, or into the empty head, found above.
                Memory.Write32(ctx.R1 + 0, ctx.R5);
                uint _func_0x02006A1E364e41264f = ctx.R7;
                uint _func_0x02006A1E364e41264e = 3;
                // Unsigned compare against 3. Values above 3 (C set and Z clear, i.e. HI) go to
                // the slot search, and 0 to 3 continue here.
                uint _func_0x02006A1E364e41264d = _func_0x02006A1E364e41264f - _func_0x02006A1E364e41264e;
                ctx.Z = _func_0x02006A1E364e41264d == 0;
                ctx.C = (_func_0x02006A1E364e41264f >= _func_0x02006A1E364e41264e);
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A2A, true);
                    goto block_9_02006a2a;
                }
                // For R7 of 0 to 3, clears the object's word 0 and calls FUN_0200D3BC with R0 =
                // object, R1 = incoming R1 and R2 = R7 + 1, which is at most 4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A00, 0x3, true) + CPUTiming.FetchCycles(0x02006A20, 0x4, true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R5 + 0, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 0);
                ctx.R0 = ctx.R5;
                uint _func_0x02006A1E364e41264a = ctx.R7;
                uint _func_0x02006A1E364e41264b = 1;
                uint _func_0x02006A1E364e41264c = _func_0x02006A1E364e41264a + _func_0x02006A1E364e41264b;
                ctx.N = (_func_0x02006A1E364e41264c >> 31) != 0;
                ctx.Z = _func_0x02006A1E364e41264c == 0;
                ctx.C = (_func_0x02006A1E364e41264c < _func_0x02006A1E364e41264a);
                ctx.V = (((_func_0x02006A1E364e41264a ^ _func_0x02006A1E364e41264c) & (_func_0x02006A1E364e41264b ^ _func_0x02006A1E364e41264c)) >> 31) != 0;
                ctx.R2 = _func_0x02006A1E364e41264c;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3BC, true);
                ctx.R14 = 0x02006A29;
                Recomp.PushActiveCall(0x02006A28);
                Funcs.FUN_0200D3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006A28))
                    return;
            block_8_02006a28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 1, true);
                // This path then joins the common tail that sets the flag bit and returns 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A5C, true);
                goto block_16_02006a5c;
            block_9_02006a2a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x2, true);
                // Second unsigned test: R7 above 15 skips the table and calls FUN_02004C7C
                // directly, while 4 to 15 start the search at index 0.
                uint _func_0x02006A3A8a9e7bbb58 = ctx.R7;
                uint _func_0x02006A3A8a9e7bbb59 = 15;
                uint _func_0x02006A3A8a9e7bbb5a = _func_0x02006A3A8a9e7bbb58 - _func_0x02006A3A8a9e7bbb59;
                ctx.N = (_func_0x02006A3A8a9e7bbb5a >> 31) != 0;
                ctx.Z = _func_0x02006A3A8a9e7bbb5a == 0;
                ctx.C = (_func_0x02006A3A8a9e7bbb58 >= _func_0x02006A3A8a9e7bbb59);
                ctx.V = (((_func_0x02006A3A8a9e7bbb58 ^ _func_0x02006A3A8a9e7bbb59) & (_func_0x02006A3A8a9e7bbb58 ^ _func_0x02006A3A8a9e7bbb5a)) >> 31) != 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A58, true);
                    goto block_15_02006a58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x1, true);
                ctx.R4 = 0;
            // Loop head over slot index R4, also a resume and event point. N != V after
            // subtracting 16 is a signed less-than, so indices 0 to 15 examine a slot and any
            // other value calls FUN_02004C7C.
            block_10_02006a30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x2, true);
                Recomp.NoteBlock(ctx, 0x02006A30);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02006A30);
                uint _func_0x02006A4C1cd49e960d = ctx.R4;
                uint _func_0x02006A4C1cd49e960e = 16;
                uint _func_0x02006A4C1cd49e960f = _func_0x02006A4C1cd49e960d - _func_0x02006A4C1cd49e960e;
                ctx.N = (_func_0x02006A4C1cd49e960f >> 31) != 0;
                ctx.Z = _func_0x02006A4C1cd49e960f == 0;
                ctx.C = (_func_0x02006A4C1cd49e960d >= _func_0x02006A4C1cd49e960e);
                ctx.V = (((_func_0x02006A4C1cd49e960d ^ _func_0x02006A4C1cd49e960e) & (_func_0x02006A4C1cd49e960d ^ _func_0x02006A4C1cd49e960f)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A3A, true);
                    goto block_12_02006a3a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x2, true);
                // After FUN_02004C7C returns, control goes to the increment block and back to this
                // test.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
                ctx.R14 = 0x02006A39;
                Recomp.PushActiveCall(0x02006A38);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006A38))
                    return;
            block_11_02006a38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A54, true);
                goto block_14_02006a54;
            block_12_02006a3a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A20, 0x3, true) + CPUTiming.FetchCycles(0x02006A40, 0x3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006A78);
                // The slot address is table base + R4 * 16; for example, index 2 gives 34691576 +
                // 32 = 34691608. R6 keeps this address for the store after the call.
                ctx.R0 = 34691576;
                ctx.R1 = ctx.R4 << 4;
                uint _func_0x02006A3AHF1e2809e5 = ctx.R0;
                ctx.R6 = _func_0x02006A3AHF1e2809e5 + ctx.R1;
                // Reads the slot's first byte, sign-extended; a nonzero value means the slot is
                // taken, and the search moves on to the next index.
                ctx.R0 = Memory.Read8(_func_0x02006A3AHF1e2809e5 + ctx.R1);
                uint _func_0x02006A3AHF1e280a02 = ctx.R0;
                ctx.R0 = (uint)((sbyte)(_func_0x02006A3AHF1e280a02 & 0xff));
                uint _func_0x02006A3AHF1e280a03 = ctx.R0;
                ctx.Z = _func_0x02006A3AHF1e280a03 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A54, true);
                    goto block_14_02006a54;
                }
                // Free slot found: calls FUN_0200D3BC with R0 = slot, R1 = incoming R1 and R2 = R7
                // + 1, at most 16 here, equal to the slot stride.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A40, 0x5, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0);
                ctx.R0 = ctx.R6;
                uint _func_0x02006A3AHF1e2809fe = ctx.R7;
                uint _func_0x02006A3AHF1e2809ff = 1;
                uint _func_0x02006A3AHF1e280a00 = _func_0x02006A3AHF1e2809fe + _func_0x02006A3AHF1e2809ff;
                ctx.N = (_func_0x02006A3AHF1e280a00 >> 31) != 0;
                ctx.Z = _func_0x02006A3AHF1e280a00 == 0;
                ctx.C = (_func_0x02006A3AHF1e280a00 < _func_0x02006A3AHF1e2809fe);
                ctx.V = (((_func_0x02006A3AHF1e2809fe ^ _func_0x02006A3AHF1e280a00) & (_func_0x02006A3AHF1e2809ff ^ _func_0x02006A3AHF1e280a00)) >> 31) != 0;
                ctx.R2 = _func_0x02006A3AHF1e280a00;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3BC, true);
                ctx.R14 = 0x02006A51;
                Recomp.PushActiveCall(0x02006A50);
                Funcs.FUN_0200D3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006A50))
                    return;
            block_13_02006a50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A40, 0x2, true);
                // Records the slot address in the object's word 0, the same word the short path
                // sets to zero.
                Memory.Write32(ctx.R5 + 0x0, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A5C, true);
                goto block_16_02006a5c;
            block_14_02006a54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A40, 0x2, true);
                // Advances to the next slot index and loops back to the bound test.
                ctx.R4 = ctx.R4 + 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A30, true);
                goto block_10_02006a30;
            block_15_02006a58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A40, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
                ctx.R14 = 0x02006A5D;
                Recomp.PushActiveCall(0x02006A5C);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006A5C))
                    return;
            block_16_02006a5c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A40, 0x2, true) + CPUTiming.FetchCycles(0x02006A60, 0x2, true);
                // Common success tail: ORRS sets bit 0 of the word at object offset 0x14, and R4 =
                // 1 becomes the return value. It is reached from the short path, from a claimed
                // slot, or after FUN_02004C7C when R7 is above 15.
                ctx.R0 = Loads.Word(ctx.R5 + 0x14);
                ctx.R4 = 0x1;
                uint _func_0x02006A54520cf71562 = ctx.R0;
                uint _func_0x02006A54520cf71561 = _func_0x02006A54520cf71562 | ctx.R4;
                ctx.N = (_func_0x02006A54520cf71561 >> 31) != 0;
                ctx.Z = _func_0x02006A54520cf71561 == 0;
                uint _func_0x02006A54520cf71563 = _func_0x02006A54520cf71561;
                ctx.R0 = _func_0x02006A54520cf71563;
                Memory.Write32(ctx.R5 + 0x14, ctx.R0);
            block_17_02006a64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A60, 0x3, true);
                // Hands the saved FUN_02004984 result back to FUN_02004998 on every path out,
                // including the early exit.
                ctx.R0 = Loads.Word(ctx.R13 + 0x4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x02006A6B;
                Recomp.PushActiveCall(0x02006A6A);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006A6A))
                    return;
            block_18_02006a6a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006A60, 3, true);
                // MOVS R0, R4 makes the return value 1 on the success tail and 0 on the early
                // exit, with flags set from it.
                uint _func_0x02006A63c2c042800 = ctx.R4;
                uint _func_0x02006A63c2c042801 = 0;
                uint _func_0x02006A63c2c042802 = _func_0x02006A63c2c042800 + _func_0x02006A63c2c042801;
                ctx.N = (_func_0x02006A63c2c042802 >> 31) != 0;
                ctx.Z = _func_0x02006A63c2c042802 == 0;
                ctx.C = (_func_0x02006A63c2c042802 < _func_0x02006A63c2c042800);
                ctx.V = (((_func_0x02006A63c2c042800 ^ _func_0x02006A63c2c042802) & (_func_0x02006A63c2c042801 ^ _func_0x02006A63c2c042802)) >> 31) != 0;
                ctx.R0 = _func_0x02006A63c2c042802;
                // Drops the 8-byte local area, then pops R3-R7 and the return address from the
                // 24-byte save area.
                ctx.R13 = ctx.R13 + 0x8;
                uint _func_0x02006A63c2c042803 = ctx.R13;
                uint _func_0x02006A63c2c042804 = _func_0x02006A63c2c042803;
                ctx.R3 = Memory.Read32(_func_0x02006A63c2c042804 + 0);
                ctx.R4 = Memory.Read32(_func_0x02006A63c2c042804 + 4);
                ctx.R5 = Memory.Read32(_func_0x02006A63c2c042804 + 8);
                ctx.R6 = Memory.Read32(_func_0x02006A63c2c042804 + 12);
                ctx.R7 = Memory.Read32(_func_0x02006A63c2c042804 + 16);
                uint _func_0x02006A63c2c042805 = Memory.Read32(_func_0x02006A63c2c042804 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_func_0x02006A63c2c042804, 6, false);
                ctx.R13 = _func_0x02006A63c2c042803 + 0x18;
                uint _func_0x02006A63c2c042806 = _func_0x02006A63c2c042805 & ~1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_func_0x02006A63c2c042805, (_func_0x02006A63c2c042805 & 1u) != 0);
                // A popped address equal to the caller's return is a normal return. One that
                // equals a block label re-enters that block directly.
                if (_func_0x02006A63c2c042806 != resumeControl)
                {
                    switch (_func_0x02006A63c2c042806)
                    {
                        case 0x02006A0C: goto block_6_02006a0c;
                        case 0x02006A14: goto block_7_02006a14;
                        case 0x02006A2A: goto block_9_02006a2a;
                        case 0x02006A30: goto block_10_02006a30;
                        case 0x02006A3A: goto block_12_02006a3a;
                        case 0x02006A54: goto block_14_02006a54;
                        case 0x02006A58: goto block_15_02006a58;
                        case 0x02006A5C: goto block_16_02006a5c;
                        case 0x02006A64: goto block_17_02006a64;
                        default:
                            // Unsigned wraparound limits this to 0x020069E6 up to 0x02006A7B
                            // (0x020069E6 + 0x96 = 0x02006A7C); other addresses in that range are
                            // jump errors, and outside ones go through IndirectJump and TailJump.
                            if ((_func_0x02006A63c2c042806 - 0x020069E6) < 0x96)
                                throw Recomp.JumpError("FUN_020069E4", 0x02006A6Eu, _func_0x02006A63c2c042805);
                            uint _func_0x02006A63c2c042807 = ctx.R14;
                            Recomp.IndirectJump(ctx, _func_0x02006A63c2c042805);
                            Recomp.TailJump(ctx, _func_0x02006A63c2c042807, resumeControl);
                            break;
                    }
                }
                // Sets CPSR bit 5 from bit 0 of the popped address, so the caller continues in
                // Thumb or ARM state to match that bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_func_0x02006A63c2c042805 & 1u) << 5), 0xff);
            }
        }
    }
}
