/*
 * Emulates a guest Thumb routine that walks four fixed-size records, 380 bytes apart starting at
 * 0x0211FE40, and for each one whose bit 0 in the flag word at offset 0x118 is set runs a chain of
 * guest calls gated by bits 1, 2 and 3 of that word. Register state lives in ctx, and stack and
 * record data live in emulated Memory. Fetch timing is added to Scheduler.Cycles as the code runs,
 * and due events are serviced at entry and at the loop head. Calls to other routines are bracketed
 * by PushActiveCall/PopActiveCall, and the resume labels let an entry with a pending resume jump
 * straight back to the matching point in the loop. The epilogue pops the saved registers and then
 * returns, jumps to a label inside this routine, or hands off an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02021694(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02021694);
            // Bit 0 of the link register carries the Thumb state, so it is masked off; the
            // epilogue compares the popped target against this value to recognise a normal return.
            uint returnAddress = ctx.R14 & ~0x1u;
            // With a pending resume, control goes to the label whose address matches; these labels
            // skip the prologue, so they rely on the saved registers and the offset table already
            // being in emulated memory at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02021712))
                    goto resume_0_0x02021712;
                else if (Recomp.TakePendingResume(0x02021732))
                    goto resume_1_0x02021732;
                else if (Recomp.TakePendingResume(0x02021746))
                    goto resume_2_0x02021746;
                else if (Recomp.TakePendingResume(0x0202175E))
                    goto resume_3_0x0202175E;
                else if (Recomp.TakePendingResume(0x02021770))
                    goto resume_4_0x02021770;
                else if (Recomp.TakePendingResume(0x02021780))
                    goto resume_5_0x02021780;
                else if (Recomp.TakePendingResume(0x020217A2))
                    goto resume_6_0x020217A2;
                else if (Recomp.TakePendingResume(0x020217A6))
                    goto resume_7_0x020217A6;
                else if (Recomp.TakePendingResume(0x020217B8))
                    goto resume_8_0x020217B8;
                else if (Recomp.TakePendingResume(0x020217BC))
                    goto resume_9_0x020217BC;
                else if (Recomp.TakePendingResume(0x020217C2))
                    goto resume_10_0x020217C2;
            }
            // Charges the fetches for the whole entry block at once, before any of it runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021680, 6, true) + CPUTiming.FetchCycles(0x020216A0, 16, true) + CPUTiming.FetchCycles(0x020216C0, 16, true) + CPUTiming.FetchCycles(0x020216E0, 16, true) + CPUTiming.FetchCycles(0x02021700, 9, true);
            Recomp.NoteBlock(ctx, 0x02021694);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021694);
            // Pushes R3–R7 and LR as 24 bytes, lowest register at the lowest address, which is the
            // order the epilogue pops them in.
            ctx.R13 = (uint)(ctx.R13 - 24);
            Memory.Write32((uint)(ctx.R13 + 0x00), ctx.R3);
            Memory.Write32((uint)(ctx.R13 + 0x04), ctx.R4);
            Memory.Write32((uint)(ctx.R13 + 0x08), ctx.R5);
            Memory.Write32((uint)(ctx.R13 + 0x0C), ctx.R6);
            Memory.Write32((uint)(ctx.R13 + 0x10), ctx.R7);
            Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R14);
            // Gives back cycles through CPUTiming.SequentialSaving for the six consecutive word
            // stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // Reserves 56 bytes of locals; sp+0x00 through sp+0x34 are filled below with record
            // field offsets, and the loop reloads them from there on every pass.
            ctx.R13 = (uint)(ctx.R13 - 56);
            // 71 << 2 = 284 = 0x11C, so 0x11C - 4 = 0x118; the same pattern stored at sp+0x1C,
            // 0x18, 0x14, 0x0C, 0x34, 0x20 and 0x00 gives 0x118 each time, the offset of the flag
            // word.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x1C), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x18), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0);
            // The mask 4 (bit 2) that is later cleared from the flag word.
            ctx.R0 = 4;
            Memory.Write32((uint)(ctx.R13 + 0x10), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x0C), ctx.R0);
            // 0x11C + 4 = 0x120, the word that must be nonzero before the first call.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 + 4);
            Memory.Write32((uint)(ctx.R13 + 0x08), ctx.R0);
            // sp+0x30 first gets 0x11C and is then overwritten with 0x11C + 0x48 = 0x164; only the
            // second value is read later.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            Memory.Write32((uint)(ctx.R13 + 0x30), ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x48);
            Memory.Write32((uint)(ctx.R13 + 0x30), ctx.R0);
            // 0x11C + 0x40 = 0x15C, the first table index word.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            Memory.Write32((uint)(ctx.R13 + 0x2C), ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x40);
            Memory.Write32((uint)(ctx.R13 + 0x2C), ctx.R0);
            // 0x11C + 0x44 = 0x160, the third table index word.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            Memory.Write32((uint)(ctx.R13 + 0x28), ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x44);
            Memory.Write32((uint)(ctx.R13 + 0x28), ctx.R0);
            // 0x11C + 0x48 = 0x164, the same offset as sp+0x30, used here for the comparison read.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            Memory.Write32((uint)(ctx.R13 + 0x24), ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x48);
            Memory.Write32((uint)(ctx.R13 + 0x24), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x34), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Memory.Write32((uint)(ctx.R13 + 0x20), ctx.R0);
            // sp+0x04 ends as 0x11C + 0x60 = 0x17C = 380, the record stride.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            Memory.Write32((uint)(ctx.R13 + 0x04), ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x60);
            Memory.Write32((uint)(ctx.R13 + 0x04), ctx.R0);
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R0 - 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020217CC);
            // R7 holds the base of a table of signed halfwords and R6 the loop index; R4–R7 are
            // callee-saved under the ARM calling convention, which is why the record pointer, sum,
            // table base and index are kept there across calls.
            ctx.R7 = 0x020E1D80;
            ctx.R6 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            resume_0_0x02021712:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021700, 7, true) + CPUTiming.FetchCycles(0x02021720, 3, true);
            Recomp.NoteBlock(ctx, 0x02021712);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021712);
            // R4 = 0x0211FE40 + 380 * index; for index 2 that is 0x0211FE40 + 0x2F8 = 0x02120138.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x04));
            ctx.R1 = ctx.R6;
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020217D0);
            ctx.R0 = 0x0211FE40;
            ctx.R4 = (uint)(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x00));
            ctx.R1 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            // Shifting left 31 and then arithmetically right 31 turns bit 0 into 0 or 0xFFFFFFFF;
            // a clear bit skips this record.
            ctx.R0 = (uint)(ctx.R1 << 31);
            uint activeBit = (uint)((int)ctx.R0 >> 31);
            ctx.Z = activeBit == 0;
            ctx.R0 = activeBit;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020217C2, true);
                goto resume_10_0x020217C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021720, 5, true);
            // The word at 0x11C chooses the path: zero goes straight to the final call with the
            // record, and nonzero goes through the flag checks first.
            ctx.R0 = 71;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            uint entryValue = ctx.R0;
            ctx.Z = entryValue == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021732, true);
                goto resume_1_0x02021732;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021720, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020217BC, true);
            goto resume_9_0x020217BC;
            resume_1_0x02021732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021720, 3, true);
            // The same shift trick, applied to the flag word still in R1, now isolates bit 2.
            ctx.R0 = (uint)(ctx.R1 << 29);
            uint pendingBit = (uint)((int)ctx.R0 >> 31);
            ctx.Z = pendingBit == 0;
            ctx.R0 = pendingBit;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202175E, true);
                goto resume_3_0x0202175E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021720, 4, true);
            // Bit 2 is not enough on its own: the word at 0x120 must also be nonzero for the call
            // to run.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x08));
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            uint pendingValue = ctx.R0;
            ctx.Z = pendingValue == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202175E, true);
                goto resume_3_0x0202175E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021740, 3, true);
            // Adding 0 models a flag-setting register move, so N, Z, C and V reflect the record
            // pointer; R0 becomes the call's argument.
            uint firstLeft = ctx.R4;
            uint firstRight = 0;
            uint firstSum = firstLeft + firstRight;
            ctx.N = (int)firstSum < 0;
            ctx.Z = firstSum == 0;
            ctx.C = firstSum < firstLeft;
            ctx.V = (int)((firstLeft ^ firstSum) & (firstRight ^ firstSum)) < 0;
            ctx.R0 = firstSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202006C, true);
            // The return address has bit 0 set so the callee returns in Thumb state; after the
            // call, an unwind either resumes at this site or leaves this frame.
            ctx.R14 = 0x02021747;
            Recomp.PushActiveCall(0x02021746);
            Funcs.FUN_0202006C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021746))
                return;
            resume_2_0x02021746:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021740, 12, true);
            // The flag word is reloaded from memory after the call rather than taken from R1. Bit
            // 1 is set and bit 2 cleared (mask from sp+0x10), so the bit 1 test just below passes
            // in this same pass.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x1C));
            ctx.R1 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R0 = 2;
            ctx.R1 = (uint)(ctx.R1 | ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x18));
            Memory.Write32((uint)(ctx.R4 + ctx.R0), ctx.R1);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x14));
            ctx.R1 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x10));
            ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x0C));
            Memory.Write32((uint)(ctx.R4 + ctx.R0), ctx.R1);
            resume_3_0x0202175E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021740, 1, true) + CPUTiming.FetchCycles(0x02021760, 4, true);
            // Bit 1 of the flag word gates the sum stage.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x20));
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R0 = (uint)(ctx.R0 << 30);
            uint updateBit = (uint)((int)ctx.R0 >> 31);
            ctx.Z = updateBit == 0;
            ctx.R0 = updateBit;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020217C2, true);
                goto resume_10_0x020217C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021760, 4, true);
            // Both calls below get record + 240 as their argument.
            ctx.R0 = ctx.R4;
            uint secondLeft = ctx.R0;
            uint secondRight = 240;
            uint secondSum = secondLeft + secondRight;
            ctx.N = (int)secondSum < 0;
            ctx.Z = secondSum == 0;
            ctx.C = secondSum < secondLeft;
            ctx.V = (int)((secondLeft ^ secondSum) & (secondRight ^ secondSum)) < 0;
            ctx.R0 = secondSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020226D0, true);
            ctx.R14 = 0x02021771;
            Recomp.PushActiveCall(0x02021770);
            Funcs.FUN_020226D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021770))
                return;
            resume_4_0x02021770:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021760, 8, true);
            // R5 = table[word at 0x15C]; the index is doubled because entries are halfwords, and
            // R5 is loaded before the second call so the value is held across it.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x2C));
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R0 = (uint)(ctx.R0 << 1);
            ctx.R5 = Loads.SignedHalfword((uint)(ctx.R7 + ctx.R0));
            ctx.R0 = ctx.R4;
            uint thirdLeft = ctx.R0;
            uint thirdRight = 240;
            uint thirdSum = thirdLeft + thirdRight;
            ctx.N = (int)thirdSum < 0;
            ctx.Z = thirdSum == 0;
            ctx.C = thirdSum < thirdLeft;
            ctx.V = (int)((thirdLeft ^ thirdSum) & (thirdRight ^ thirdSum)) < 0;
            ctx.R0 = thirdSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020226B0, true);
            ctx.R14 = 0x02021781;
            Recomp.PushActiveCall(0x02021780);
            Funcs.FUN_020226B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021780))
                return;
            resume_5_0x02021780:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021780, 13, true);
            // The second call's result is shifted right arithmetically by 8 before it indexes the
            // table; the halfwords for 0x15C, result >> 8 and 0x160 are summed into R5. For
            // example, entries 10, -3 and 5 give 12.
            ctx.R1 = (uint)((int)ctx.R0 >> 8);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x28));
            ctx.R1 = (uint)(ctx.R1 << 1);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R1 = Loads.SignedHalfword((uint)(ctx.R7 + ctx.R1));
            ctx.R0 = (uint)(ctx.R0 << 1);
            ctx.R0 = Loads.SignedHalfword((uint)(ctx.R7 + ctx.R0));
            ctx.R1 = (uint)(ctx.R1 + ctx.R5);
            ctx.R5 = (uint)(ctx.R0 + ctx.R1);
            // The sum is compared with the cached value at 0x164; if it is unchanged, the update
            // call and the store are both skipped.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x24));
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            uint totalDelta = ctx.R5 - ctx.R0;
            ctx.Z = totalDelta == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020217A6, true);
                goto resume_7_0x020217A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021780, 3, true) + CPUTiming.FetchCycles(0x020217A0, 1, true);
            // R0 = record and R1 = new sum are the arguments; after the call the sum is cached at
            // 0x164, the offset held in sp+0x30.
            ctx.R0 = ctx.R4;
            uint totalLeft = ctx.R5;
            uint totalRight = 0;
            uint totalSum = totalLeft + totalRight;
            ctx.N = (int)totalSum < 0;
            ctx.Z = totalSum == 0;
            ctx.C = totalSum < totalLeft;
            ctx.V = (int)((totalLeft ^ totalSum) & (totalRight ^ totalSum)) < 0;
            ctx.R1 = totalSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020200B4, true);
            ctx.R14 = 0x020217A3;
            Recomp.PushActiveCall(0x020217A2);
            Funcs.FUN_020200B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020217A2))
                return;
            resume_6_0x020217A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217A0, 2, true);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x30));
            Memory.Write32((uint)(ctx.R4 + ctx.R0), ctx.R5);
            resume_7_0x020217A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217A0, 5, true);
            // Bit 3 of the flag word gates the final stage.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x34));
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R0));
            ctx.R0 = (uint)(ctx.R0 << 28);
            uint finishBit = (uint)((int)ctx.R0 >> 31);
            ctx.Z = finishBit == 0;
            ctx.R0 = finishBit;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020217C2, true);
                goto resume_10_0x020217C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217A0, 4, true);
            ctx.R0 = ctx.R4;
            uint fourthLeft = ctx.R0;
            uint fourthRight = 240;
            uint fourthSum = fourthLeft + fourthRight;
            ctx.N = (int)fourthSum < 0;
            ctx.Z = fourthSum == 0;
            ctx.C = fourthSum < fourthLeft;
            ctx.V = (int)((fourthLeft ^ fourthSum) & (fourthRight ^ fourthSum)) < 0;
            ctx.R0 = fourthSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020226E0, true);
            ctx.R14 = 0x020217B9;
            Recomp.PushActiveCall(0x020217B8);
            Funcs.FUN_020226E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020217B8))
                return;
            resume_8_0x020217B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217A0, 2, true);
            // A zero result from the call skips the final call for this record.
            uint callResult = ctx.R0;
            ctx.Z = callResult == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020217C2, true);
                goto resume_10_0x020217C2;
            }
            resume_9_0x020217BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217A0, 2, true) + CPUTiming.FetchCycles(0x020217C0, 1, true);
            // Also reached directly when the word at 0x11C is zero; R0 = record is the argument
            // for the final call.
            uint fifthLeft = ctx.R4;
            uint fifthRight = 0;
            uint fifthSum = fifthLeft + fifthRight;
            ctx.N = (int)fifthSum < 0;
            ctx.Z = fifthSum == 0;
            ctx.C = fifthSum < fifthLeft;
            ctx.V = (int)((fifthLeft ^ fifthSum) & (fifthRight ^ fifthSum)) < 0;
            ctx.R0 = fifthSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021AB0, true);
            ctx.R14 = 0x020217C3;
            Recomp.PushActiveCall(0x020217C2);
            Funcs.FUN_02021AB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020217C2))
                return;
            resume_10_0x020217C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020217C0, 3, true);
            // Signed compare of the incremented index against 4 (N != V means less than), so
            // records 0 to 3 are visited and then the loop ends.
            ctx.R6 = ctx.R6 + 1;
            uint counter = ctx.R6;
            uint limit = 4;
            uint counterDelta = counter - limit;
            ctx.N = (int)counterDelta < 0;
            ctx.Z = counterDelta == 0;
            ctx.C = counter >= limit;
            ctx.V = (int)((counter ^ limit) & (counter ^ counterDelta)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021712, true);
                goto resume_0_0x02021712;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020217C0, 2, true);
            // Drops the 56 bytes of locals, then pops the six saved words; the last one, the saved
            // LR, becomes the branch target.
            ctx.R13 = (uint)(ctx.R13 + 56);
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4);
            ctx.R5 = Memory.Read32(popBase + 8);
            ctx.R6 = Memory.Read32(popBase + 12);
            ctx.R7 = Memory.Read32(popBase + 16);
            uint popTarget = Memory.Read32(popBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = (uint)(popBase + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
            // A target equal to the entry return address is the usual case, and it only restores
            // the Thumb bit.
            if ((popTarget & ~0x1u) == returnAddress)
                goto function_exit;
            // A target inside this routine that matches a known label continues there.
            switch (popTarget & ~0x1u)
            {
                case 0x02021712:
                    goto resume_0_0x02021712;
                case 0x02021732:
                    goto resume_1_0x02021732;
                case 0x0202175E:
                    goto resume_3_0x0202175E;
                case 0x020217A6:
                    goto resume_7_0x020217A6;
                case 0x020217BC:
                    goto resume_9_0x020217BC;
                case 0x020217C2:
                    goto resume_10_0x020217C2;
            }
            // Any other target from 0x02021696 up to 0x020217D3 falls inside the routine but on no
            // known label, so it raises an error instead of running.
            if ((popTarget & ~0x1u) - 0x02021696u < 0x13Eu)
                throw Recomp.JumpError(nameof(FUN_02021694), 0x020217CA, popTarget);
            // Targets outside the routine are dispatched indirectly, and TailJump is then given
            // the saved link register and the entry return address.
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, linkRegister, returnAddress);
            // CPSR bit 0x20 (the Thumb bit) is set from bit 0 of the return address.
            function_exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popTarget & 1) << 5, 255);
        }
    }
}
