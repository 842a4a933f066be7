/*
 * Emulates an ARM9 routine at 0x020B7C08 that works on the address passed in R0. It pushes R3, R4,
 * R5 and LR onto the guest stack and stores a constant word at that address. It then calls
 * FUN_020D0924 and FUN_020D0038 as a pair, first with R1 = 3 and then three times per pass of a
 * three-pass loop. After the loop it passes the address to FUN_020CF3B4 and FUN_0205799C, returns
 * it in R0 and pops the saved registers. Each call sits between PushActiveCall and PopActiveCall
 * so that an unwinding callee can resume at the label that follows it.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020B7C08(RecompContext ctx) {
            Recomp.NoteEntry(0x020B7C08U);
            // The caller's return address with bit 0 cleared, kept so that the exit path can tell
            // whether the popped LR still points back to the caller.
            uint savedLsb = ctx.R14 & 0xfffffffeU;
            // Each resume address is a call's return address with bit 0 cleared: for example,
            // 0x020B7C17 becomes 0x020B7C16, which maps to L0. The first match jumps straight past
            // that call, without repeating the push or the earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B7C16U)) goto L0;
                if (Recomp.TakePendingResume(0x020B7C1AU)) goto L1;
                if (Recomp.TakePendingResume(0x020B7C1CU)) goto L2;
                if (Recomp.TakePendingResume(0x020B7C26U)) goto L3;
                if (Recomp.TakePendingResume(0x020B7C2AU)) goto L4;
                if (Recomp.TakePendingResume(0x020B7C34U)) goto L5;
                if (Recomp.TakePendingResume(0x020B7C38U)) goto L6;
                if (Recomp.TakePendingResume(0x020B7C42U)) goto L7;
                if (Recomp.TakePendingResume(0x020B7C46U)) goto L8;
                if (Recomp.TakePendingResume(0x020B7C52U)) goto L9;
                if (Recomp.TakePendingResume(0x020B7C58U)) goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C00U, 7, true);
            Recomp.NoteBlock(ctx, 0x020B7C08U);
            // Once the cycle counter reaches NextEvent, pending scheduler events are handled
            // before the block runs; the loop head at L2 repeats this check.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B7C08U);
            uint sp = ctx.R13;
            // Four words are pushed below the stack pointer, in order R3, R4, R5, LR. With sp =
            // 0x02300000 they land at 0x022FFFF0 through 0x022FFFFC, and R13 drops by 16 only
            // after all the writes.
            uint sp1 = sp - 0x10U;
            NTRModern.ARM9.Memory.Write32(sp1, (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp1 + 4U, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp1 + 8U, (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp1 + 12U, ctx.R14);
            // The four stores are consecutive words, so the cycle count is reduced by the amount
            // CPUTiming.SequentialSaving returns for a burst of 4.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 4, true);
            ctx.R13 = sp - 0x10U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7C5CU);
            ctx.R1 = 0x210BFE4U;
            // Adding 0 copies R0 into R4 and updates only C and V, which both come out 0, since
            // the sum can never wrap or change sign.
            uint b = ctx.R0;
            uint uint32 = 0U;
            uint sum = b + uint32;
            ctx.C = sum < b;
            ctx.V = (((b ^ sum) & (uint32 ^ sum)) & 0x80000000U) != 0U;
            ctx.R4 = sum;
            // The word just placed in R1 is written to the address held in R4.
            NTRModern.ARM9.Memory.Write32(ctx.R4, (uint)ctx.R1);
            uint value = 3U;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0U;
            ctx.R1 = value;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924U, true);
            // LR gets the return address with bit 0 set; the matching resume address below is the
            // same value with bit 0 cleared.
            ctx.R14 = 0x020B7C17U;
            Recomp.PushActiveCall(0x020B7C16U);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and does not stop at this call, the method returns at once
            // and leaves the four pushed words on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C16U)) return;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C00U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038U, true);
            ctx.R14 = 0x020B7C1BU;
            Recomp.PushActiveCall(0x020B7C1AU);
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C1AU)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C00U, 1, true);
            // R5 counts passes of the loop, starting at L2, and takes the values 0, 1 and 2.
            ctx.R5 = 0U;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C00U, 2, true) + CPUTiming.FetchCycles(0x020B7C20U, 3, true);
            Recomp.NoteBlock(ctx, 0x020B7C1CU);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B7C1CU);
            // R0 is reloaded from R4 before every FUN_020D0924 call, so each call gets the saved
            // address whatever the previous call left in R0.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint a = ctx.R1;
            // R1 = R5 + 14, which gives 14, 15 and 16 over the three passes.
            uint uint321 = 0x0000000eU;
            uint sum1 = a + uint321;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0U;
            ctx.C = sum1 < a;
            ctx.V = (((a ^ sum1) & (uint321 ^ sum1)) & 0x80000000U) != 0U;
            ctx.R1 = sum1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924U, true);
            ctx.R14 = 0x020B7C27U;
            Recomp.PushActiveCall(0x020B7C26U);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C26U)) return;
            L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C20U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038U, true);
            ctx.R14 = 0x020B7C2BU;
            Recomp.PushActiveCall(0x020B7C2AU);
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C2AU)) return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C20U, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint a1 = ctx.R1;
            // R1 = R5 + 17, which gives 17, 18 and 19 over the three passes.
            uint uint322 = 0x00000011U;
            uint sum2 = a1 + uint322;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0U;
            ctx.C = sum2 < a1;
            ctx.V = (((a1 ^ sum2) & (uint322 ^ sum2)) & 0x80000000U) != 0U;
            ctx.R1 = sum2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924U, true);
            ctx.R14 = 0x020B7C35U;
            Recomp.PushActiveCall(0x020B7C34U);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C34U)) return;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C20U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038U, true);
            ctx.R14 = 0x020B7C39U;
            Recomp.PushActiveCall(0x020B7C38U);
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C38U)) return;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C20U, 4, true) + CPUTiming.FetchCycles(0x020B7C40U, 1, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint a2 = ctx.R1;
            // R1 = R5 + 23, which gives 23, 24 and 25 over the three passes.
            uint uint323 = 0x00000017U;
            uint sum3 = a2 + uint323;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0U;
            ctx.C = sum3 < a2;
            ctx.V = (((a2 ^ sum3) & (uint323 ^ sum3)) & 0x80000000U) != 0U;
            ctx.R1 = sum3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924U, true);
            ctx.R14 = 0x020B7C43U;
            Recomp.PushActiveCall(0x020B7C42U);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C42U)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C40U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038U, true);
            ctx.R14 = 0x020B7C47U;
            Recomp.PushActiveCall(0x020B7C46U);
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C46U)) return;
            L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C40U, 3, true);
            // This is a compare of R5 against 3, and N != V means a signed less-than. For R5 = 1,
            // the result is 1 - 3 = -2, with N = 1 and V = 0, so the loop repeats; for R5 = 3, the
            // result is 0, with N = 0 and V = 0, so control falls through.
            ctx.R5++;
            uint a3 = ctx.R5;
            uint uint324 = 0x00000003U;
            uint diff = a3 - uint324;
            ctx.N = (int)diff < 0;
            ctx.V = (((a3 ^ uint324) & (a3 ^ diff)) & 0x80000000U) != 0U;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7C1CU, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C40U, 3, true);
            // Copies R4 into R0 through an add of 0, so FUN_020CF3B4 receives the saved address.
            uint a4 = ctx.R4;
            uint uint325 = 0x00000000U;
            uint sum4 = a4 + uint325;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0U;
            ctx.C = sum4 < a4;
            ctx.V = (((a4 ^ sum4) & (uint325 ^ sum4)) & 0x80000000U) != 0U;
            ctx.R0 = sum4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4U, true);
            ctx.R14 = 0x020B7C53U;
            Recomp.PushActiveCall(0x020B7C52U);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C52U)) return;
            L9:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7C40U, 3, true);
            // Copies R4 into R0 again, so FUN_0205799C also receives the saved address.
            uint a5 = ctx.R4;
            uint uint326 = 0x00000000U;
            uint sum5 = a5 + uint326;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0U;
            ctx.C = sum5 < a5;
            ctx.V = (((a5 ^ sum5) & (uint326 ^ sum5)) & 0x80000000U) != 0U;
            ctx.R0 = sum5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799CU, true);
            ctx.R14 = 0x020B7C59U;
            Recomp.PushActiveCall(0x020B7C58U);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7C58U)) return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B7C40U, 2, true);
            // R0 is set to the saved address once more, and it stays as the routine's return
            // value.
            uint a6 = ctx.R4;
            uint uint327 = 0x00000000U;
            uint sum6 = a6 + uint327;
            ctx.N = (int)sum6 < 0;
            ctx.Z = sum6 == 0U;
            ctx.C = sum6 < a6;
            ctx.V = (((a6 ^ sum6) & (uint327 ^ sum6)) & 0x80000000U) != 0U;
            ctx.R0 = sum6;
            uint sp2 = ctx.R13;
            uint address = sp2;
            // Pops the four words pushed at entry: R3, R4 and R5 get back their caller values,
            // while the saved LR goes to value1 instead of a register.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address + 4U);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 8U);
            uint value1 = NTRModern.ARM9.Memory.Read32(address + 12U);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, false);
            ctx.R13 = sp2 + 0x10U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(value1, (value1 & 1U) != 0U);
            // If the popped address matches savedLsb, this is a plain return to the caller.
            // Otherwise the loop head is jumped to directly, and any other target is handled by
            // the checks below.
            if ((value1 & 0xfffffffeU) != savedLsb) {
                if ((value1 & 0xfffffffeU) == 0x020B7C1CU) goto L2;
                // The unsigned subtraction passes only targets from 0x020B7C0A through 0x020B7C5F,
                // and those throw. For example, 0x020B7C30 gives 0x26, which is below 0x56, so it
                // throws. Addresses below 0x020B7C0A wrap to large values and go on to the
                // indirect jump.
                if ((value1 & 0xfffffffeU) - 0x020B7C0AU < 0x56U) throw Recomp.JumpError("FUN_020B7C08", 0x020B7C5AU, value1);
                uint retLr = ctx.R14;
                // Runs the code at value1, then hands TailJump the LR taken before that jump
                // together with savedLsb.
                Recomp.IndirectJump(ctx, value1);
                Recomp.TailJump(ctx, retLr, savedLsb);
            }
            // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit, and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((value1 & 1U) << 5), 0xff);
        }
    }
}
