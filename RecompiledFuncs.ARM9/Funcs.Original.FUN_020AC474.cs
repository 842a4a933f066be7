/*
 * Recompiled ARM9 Thumb routine that scans a table of 20-byte entries, starting at the index that
 * FUN_020A8DA0 returns, and acts on the first entry whose word at offset 8 differs from 16777217.
 * For that entry it calls FUN_020A4174 with the caller's R3 and the entry address plus 8. It then
 * calls FUN_020A4350 with the caller's first stack argument and a pointer chosen from the entry,
 * and returns the index plus one. If the scan reaches the count stored at R0+36, it returns -1.
 * Cycle costs are added to Scheduler.Cycles block by block, and after each call, pending resumes
 * or unwinding jump into or out of the matching label.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC474(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC474);
            // Saved with the Thumb bit cleared so the popped return address can be checked against
            // it; a match means a plain return to the caller.
            var entryReturnAddress = ctx.R14 & ~1u;
            // On a resumed run, execution continues at the recorded label instead of at the top,
            // skipping the prologue, which already ran.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC482)) goto resume_0x020AC482;
                if (Recomp.TakePendingResume(0x020AC48A)) goto resume_0x020AC48A;
                if (Recomp.TakePendingResume(0x020AC4A2)) goto resume_0x020AC4A2;
                if (Recomp.TakePendingResume(0x020AC4B2)) goto resume_0x020AC4B2;
                if (Recomp.TakePendingResume(0x020AC4BA)) goto resume_0x020AC4BA;
                if (Recomp.TakePendingResume(0x020AC4BE)) goto resume_0x020AC4BE;
                if (Recomp.TakePendingResume(0x020AC4C0)) goto resume_0x020AC4C0;
            }

            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC460, (uint)(6), true) + CPUTiming.FetchCycles(0x020AC480, (uint)(1), true);
            Recomp.NoteBlock(ctx, 0x020AC474);
            // Events are serviced at this block start and again at the loop head, so a long scan
            // still reaches the scheduler once per iteration.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AC474);
            var tmp_0_1 = ctx.R13;
            var tmp_1_1 = tmp_0_1;
            // Emulates a push of R3–R7 and R14: a 24-byte frame whose slot at offset 0 holds R3
            // and whose slot at offset 20 holds the return address.
            var global_tmp_0_1 = tmp_1_1 - 24;
            ctx.R13 = global_tmp_0_1;
            var tmp_3_1 = ctx.R3;
            Memory.Write32(global_tmp_0_1, tmp_3_1);
            var tmp_4_1 = ctx.R4;
            Memory.Write32(global_tmp_0_1 + 4, tmp_4_1);
            var tmp_5_1 = ctx.R5;
            Memory.Write32(global_tmp_0_1 + 8, tmp_5_1);
            var tmp_6_1 = ctx.R6;
            Memory.Write32(global_tmp_0_1 + 12, tmp_6_1);
            var tmp_7_1 = ctx.R7;
            Memory.Write32(global_tmp_0_1 + 16, tmp_7_1);
            var tmp_8_1 = ctx.R14;
            Memory.Write32(global_tmp_0_1 + 20, tmp_8_1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(global_tmp_0_1, 6u, true);
            ctx.R13 = tmp_0_1 - 24;
            var tmp_19_1 = ctx.R0;
            var global_tmp_16_0 = tmp_19_1;
            // R6 keeps the incoming R0 as the table owner; the word at +32 is read as the entry
            // base and the word at +36 as the count.
            ctx.R6 = global_tmp_16_0;
            var tmp_21_1 = ctx.R2;
            var global_tmp_17_0 = tmp_21_1;
            // The incoming R2 becomes the only argument passed to FUN_020A8DA0.
            ctx.R0 = global_tmp_17_0;
            var tmp_25_1 = ctx.R1;
            {
                var tmp_a_1 = tmp_25_1;
                var tmp_b_1 = (uint)(0);
                var tmp_c_1 = tmp_a_1 + tmp_b_1;
                // A flag-setting move of R1 into R7: with an addend of 0, C and V always come out
                // false. R7 is tested again after FUN_020A4174 returns.
                ctx.N = (((int)(tmp_c_1)) < 0);
                ctx.Z = tmp_c_1 == 0;
                ctx.C = tmp_c_1 < tmp_a_1;
                ctx.V = ((int)((tmp_a_1 ^ tmp_c_1) & (tmp_b_1 ^ tmp_c_1))) < 0;
                var tmp_d_1 = tmp_c_1;
                var global_tmp_18_0 = tmp_d_1;
                ctx.R7 = global_tmp_18_0;
            }
            var tmp_2d_1 = ctx.R3;
            // Rewrites the saved-R3 slot. That slot is later read as R0 for FUN_020A4174, and the
            // same slot restores R3 on return.
            Memory.Write32(ctx.R13, tmp_2d_1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8DA0, true);
            // The return address carries bit 0 set to mark Thumb state; PushActiveCall records the
            // call site that TryResumeAt later matches.
            ctx.R14 = 0x020AC483; Recomp.PushActiveCall(0x020AC482);
            FUN_020A8DA0(ctx);
            Recomp.PopActiveCall();

            // While unwinding, this frame continues only if the resume target is this call site;
            // otherwise it returns at once so the unwind reaches outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC482))
                return;
            resume_0x020AC482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC480, (uint)(4), true);
            var tmp_33_1 = ctx.R0;
            var global_tmp_19_0 = tmp_33_1;
            // The value returned by FUN_020A8DA0 becomes the starting index R4 of the scan.
            ctx.R4 = global_tmp_19_0;
            var tmp_35_1 = ctx.R6;
            var tmp_36_1 = (uint)(36);
            var tmp_37_1 = tmp_35_1 + tmp_36_1;
            var global_tmp_1a_0 = Loads.Word(tmp_37_1);
            ctx.R2 = global_tmp_1a_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC4CC);
            // Marker value that each entry's word at offset 8 is compared against; it is read from
            // the literal at 0x020AC4CC, so a load cost is charged.
            ctx.R0 = 16777217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC4C0, true);
            // The loop test runs first, so a count of zero or less never enters the body.
            goto resume_0x020AC4C0;
            resume_0x020AC48A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC480, (uint)(7), true);
            Recomp.NoteBlock(ctx, 0x020AC48A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AC48A);
            ctx.R3 = 20u;
            var tmp_41_1 = ctx.R6;
            var tmp_42_1 = (uint)(32);
            var tmp_43_1 = tmp_41_1 + tmp_42_1;
            var global_tmp_1b_0 = Loads.Word(tmp_43_1);
            ctx.R1 = global_tmp_1b_0;
            var tmp_45_1 = ctx.R4;
            var tmp_46_1 = ctx.R3;
            // Entries are 20 bytes apart. For example, index 3 with base 0x02100000 gives R5 =
            // 0x0210003C, and the marker word is read from 0x02100044.
            var tmp_47_1 = tmp_45_1 * tmp_46_1;
            var global_tmp_1c_0 = tmp_47_1;
            ctx.R3 = global_tmp_1c_0;
            var tmp_49_1 = ctx.R1;
            var tmp_4a_1 = ctx.R3;
            var tmp_4b_1 = tmp_49_1 + tmp_4a_1;
            var global_tmp_1d_0 = tmp_4b_1;
            ctx.R5 = global_tmp_1d_0;
            var tmp_4f_1 = ctx.R5;
            var tmp_50_1 = (uint)(8);
            var tmp_51_1 = tmp_4f_1 + tmp_50_1;
            var global_tmp_1e_0 = Loads.Word(tmp_51_1);
            ctx.R1 = global_tmp_1e_0;
            var tmp_53_1 = ctx.R1;
            var tmp_54_1 = ctx.R0;
            var tmp_55_1 = tmp_53_1 - tmp_54_1;
            ctx.Z = tmp_55_1 == 0;
            // An entry holding the marker is skipped by incrementing R4 and retesting; the first
            // entry without it ends the scan.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC4BE, true);
                goto resume_0x020AC4BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC480, (uint)(4), true) + CPUTiming.FetchCycles(0x020AC4A0, (uint)(1), true);
            var tmp_4_2 = ctx.R5;
            var global_tmp_1_3 = tmp_4_2;
            ctx.R1 = global_tmp_1_3;
            var tmp_2_3 = ctx.R13;
            var tmp_3_3 = tmp_2_3;
            // Reads the caller's R3, stored in the frame at offset 0, as the first argument.
            var global_tmp_0_3 = Loads.Word(tmp_3_3);
            ctx.R0 = global_tmp_0_3;
            var tmp_d_3 = ctx.R1;
            {
                var tmp_e_3 = tmp_d_3;
                var tmp_f_3 = (uint)(8);
                var tmp_10_3 = tmp_e_3 + tmp_f_3;
                ctx.N = (((int)(tmp_10_3)) < 0);
                ctx.Z = tmp_10_3 == 0;
                ctx.C = tmp_10_3 < tmp_e_3;
                ctx.V = ((int)((tmp_e_3 ^ tmp_10_3) & (tmp_f_3 ^ tmp_10_3))) < 0;
                var tmp_11_3 = tmp_10_3;
                var global_tmp_2_3 = tmp_11_3;
                ctx.R1 = global_tmp_2_3;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020AC4A3; Recomp.PushActiveCall(0x020AC4A2);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC4A2))
                return;
            resume_0x020AC4A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4A0, (uint)(2), true);
            var tmp_15_3 = ctx.R7;
            var global_tmp_6_3 = tmp_15_3;
            ctx.Z = global_tmp_6_3 == 0;
            // A nonzero incoming R1 keeps R5 pointing at the entry itself.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC4B2, true);
                goto resume_0x020AC4B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4A0, (uint)(4), true);
            var tmp_1f_3 = ctx.R5;
            var tmp_20_3 = Loads.Word(tmp_1f_3);
            ctx.R1 = tmp_20_3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC4D0);
            ctx.R0 = 134283264u;
            var tmp_2c_3 = ctx.R1;
            var tmp_2d_3 = ctx.R0;
            var tmp_2e_3 = tmp_2c_3 - tmp_2d_3;
            ctx.Z = tmp_2e_3 == 0;
            // Only when the entry's first word equals 134283264 is R5 replaced by the word at
            // entry+4 plus 12.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC4B2, true);
                goto resume_0x020AC4B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4A0, (uint)(2), true);
            var tmp_3f_3 = ctx.R5;
            var tmp_40_3 = (uint)(4);
            var tmp_41_3 = tmp_3f_3 + tmp_40_3;
            var global_tmp_7_3 = Loads.Word(tmp_41_3);
            ctx.R5 = global_tmp_7_3;
            var tmp_43_3 = ctx.R5;
            var tmp_44_3 = (uint)(12);
            var tmp_45_3 = tmp_43_3 + tmp_44_3;
            var global_tmp_8_3 = tmp_45_3;
            ctx.R5 = global_tmp_8_3;
            resume_0x020AC4B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4A0, (uint)(4), true);
            var tmp_53_3 = ctx.R13;
            var tmp_54_3 = (uint)(24);
            var tmp_55_3 = tmp_53_3 + tmp_54_3;
            // The word at SP+24 lies just above the 24-byte frame, which is the caller's first
            // stack argument under the ARM calling convention.
            var global_tmp_b_3 = Loads.Word(tmp_55_3);
            ctx.R0 = global_tmp_b_3;
            var tmp_59_3 = ctx.R5;
            var tmp_5a_3 = (uint)(0);
            var tmp_5b_3 = tmp_59_3 + tmp_5a_3;
            ctx.N = (((int)(tmp_5b_3)) < 0);
            ctx.Z = tmp_5b_3 == 0;
            ctx.C = tmp_5b_3 < tmp_59_3;
            ctx.V = ((int)((tmp_59_3 ^ tmp_5b_3) & (tmp_5a_3 ^ tmp_5b_3))) < 0;
            var tmp_5e_3 = tmp_5b_3;
            var global_tmp_d_3 = tmp_5e_3;
            ctx.R1 = global_tmp_d_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4350, true);
            ctx.R14 = 0x020AC4BB; Recomp.PushActiveCall(0x020AC4BA);
            FUN_020A4350(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC4BA))
                return;
            resume_0x020AC4BA:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AC4A0, (uint)(2), true);
            var tmp_62_3 = ctx.R4;
            var tmp_63_3 = (uint)(1);
            // Found case: the result is the entry's index plus one. For example, a match at index
            // 4 returns 5.
            var tmp_64_3 = tmp_62_3 + tmp_63_3;
            {
                var tmp_65_3 = tmp_64_3;
                ctx.N = (((int)(tmp_65_3)) < 0);
                ctx.Z = tmp_65_3 == 0;
                ctx.C = tmp_65_3 < tmp_62_3;
                ctx.V = ((int)((tmp_62_3 ^ tmp_65_3) & (tmp_63_3 ^ tmp_65_3))) < 0;
                var tmp_66_3 = tmp_65_3;
                var global_tmp_14_3 = tmp_66_3;
                ctx.R0 = global_tmp_14_3;
            }
            var tmp_26_6 = ctx.R13;
            var tmp_27_6 = tmp_26_6;
            // Emulates the pop of R3–R7 and PC from the frame built in the prologue, then releases
            // its 24 bytes.
            var global_tmp_0_6 = Memory.Read32(tmp_27_6);
            ctx.R3 = global_tmp_0_6;
            var tmp_2a_6 = Memory.Read32(tmp_27_6 + 4);
            ctx.R4 = tmp_2a_6;
            var tmp_2d_6 = Memory.Read32(tmp_27_6 + 8);
            ctx.R5 = tmp_2d_6;
            var tmp_30_6 = Memory.Read32(tmp_27_6 + 12);
            ctx.R6 = tmp_30_6;
            var tmp_33_6 = Memory.Read32(tmp_27_6 + 16);
            ctx.R7 = tmp_33_6;
            var tmp_36_6 = Memory.Read32(tmp_27_6 + 20);
            var tmp_1_6 = tmp_36_6;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27_6, (uint)(6), false);
            ctx.R13 = tmp_26_6 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1_6, (tmp_1_6 & 1) != 0);
            // A return address other than the entry one is treated as a jump. A known label in
            // this routine continues here, and an address from 0x020AC476 up to 0x5e bytes past it
            // that is not a label throws. For example, 0x020AC490 gives 0x1A, which is less than
            // 0x5e. Any other address is dispatched indirectly and then tail-returned.
            if ((tmp_1_6 & ~1u) != entryReturnAddress) {
                switch (tmp_1_6 & ~1u)
                {
                    case 0x020AC48A:
                        goto resume_0x020AC48A;
                    case 0x020AC4B2:
                        goto resume_0x020AC4B2;
                    case 0x020AC4BE:
                        goto resume_0x020AC4BE;
                    case 0x020AC4C0:
                        goto resume_0x020AC4C0;
                    default:
                        break;
                }
                if ((tmp_1_6 & ~1u) - 0x020AC476u < 0x5e) throw Recomp.JumpError("FUN_020AC474", 0x020AC4BC, tmp_1_6);
                uint tmp_2_6 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_1_6);
                Recomp.TailJump(ctx, tmp_2_6, entryReturnAddress);
            }
            // CPSR bit 5, the ARM Thumb state bit, is set from bit 0 of the return address while
            // the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_1_6 & 1) << 5), 0xFF);
            return;
            // Marker hit: move to the next index and fall into the loop test.
            resume_0x020AC4BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4A0, (uint)(1), true);
            var tmp_32_4 = ctx.R4;
            var tmp_33_4 = (uint)(1);
            var tmp_34_4 = tmp_32_4 + tmp_33_4;
            var global_tmp_f_4 = tmp_34_4;
            ctx.R4 = global_tmp_f_4;
            resume_0x020AC4C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4C0, (uint)(2), true);
            var tmp_9 = ctx.R4;
            var tmp_a = ctx.R2;
            var tmp_b = tmp_9 - tmp_a;
            ctx.N = (((int)(tmp_b)) < 0);
            ctx.C = tmp_9 >= tmp_a;
            ctx.V = ((int)((tmp_9 ^ tmp_a) & (tmp_9 ^ tmp_b))) < 0;
            // N != V after the subtraction is the signed less-than test. For example, R4 = 2 and
            // R2 = 5 give -3, so N = 1 and V = 0, and the loop continues.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC48A, true);
                goto resume_0x020AC48A;
            }
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AC4C0, (uint)(3), true);
            var tmp_3_b = (uint)(0);
            // Scan exhausted: R0 becomes all ones (0xFFFFFFFF, -1 when signed) before the same
            // frame pop and return sequence runs.
            var tmp_4_b = ~tmp_3_b;
            ctx.N = (((int)(tmp_4_b)) < 0);
            ctx.Z = tmp_4_b == 0;
            var tmp_7_b = tmp_4_b;
            var global_tmp_0_b = tmp_7_b;
            ctx.R0 = global_tmp_0_b;
            var tmp_1c_b = ctx.R13;
            var tmp_1d_b = tmp_1c_b;
            var global_tmp_5_b = Memory.Read32(tmp_1d_b);
            ctx.R3 = global_tmp_5_b;
            var tmp_20_b = Memory.Read32(tmp_1d_b + 4);
            ctx.R4 = tmp_20_b;
            var tmp_23_b = Memory.Read32(tmp_1d_b + 8);
            ctx.R5 = tmp_23_b;
            var tmp_26_b = Memory.Read32(tmp_1d_b + 12);
            ctx.R6 = tmp_26_b;
            var tmp_29_b = Memory.Read32(tmp_1d_b + 16);
            ctx.R7 = tmp_29_b;
            var tmp_2c_b = Memory.Read32(tmp_1d_b + 20);
            var tmp_6_b = tmp_2c_b;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_1d_b, (uint)(6), false);
            ctx.R13 = tmp_1c_b + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_6_b, (tmp_6_b & 1) != 0);
            // Same return dispatch as in the found path, with its own error site passed to
            // JumpError.
            if ((tmp_6_b & ~1u) != entryReturnAddress) {
                switch (tmp_6_b & ~1u)
                {
                    case 0x020AC48A:
                        goto resume_0x020AC48A;
                    case 0x020AC4B2:
                        goto resume_0x020AC4B2;
                    case 0x020AC4BE:
                        goto resume_0x020AC4BE;
                    case 0x020AC4C0:
                        goto resume_0x020AC4C0;
                    default:
                        break;
                }
                if ((tmp_6_b & ~1u) - 0x020AC476u < 0x5e) throw Recomp.JumpError("FUN_020AC474", 0x020AC4C8, tmp_6_b);
                uint tmp_8_b = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_6_b);
                Recomp.TailJump(ctx, tmp_8_b, entryReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_6_b & 1) << 5), 0xFF);
            return;
        }
    }
}
