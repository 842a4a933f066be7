/*
 * Runs one Thumb routine of the ARM9 program as C# against the shared RecompContext registers,
 * flags and guest memory. It takes an object base in R0 and passes four back-to-back ranges of
 * that object (offsets 212 through 1475) to FUN_01FF98E8 with R1 = 0. It then sets a group of
 * fields from zero, fixed values and the entry R1 and R2, and stores the R0 result of FUN_02057980
 * at offset 196. After four more calls with fixed arguments it writes 1 to offset 4. Each call
 * records its return address, so a pending resume can jump straight to the label after that call.
 * The epilogue restores the saved registers and either returns plainly or hands off as a tail
 * jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is the object base, R1 is stored at +12 and R2 at +16. R0 is left holding 1
        /// on return, because the final pop does not load R0.
        /// </summary>
        public static void FUN_020D5D88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D5D88);
            // Keeps the entry return address without its Thumb bit, so the epilogue can tell a
            // plain return from a jump elsewhere.
            uint __savedthumb = ctx.R14 & ~1u;
            // Each TakePendingResume checks one of the nine call return addresses below, and a
            // match jumps to the code after that call, skipping the prologue. The stack frame and
            // the registers that code reads (R4, R5, R6, R13) must therefore already be as they
            // were when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D5D9E))
                    goto __resume_020D5D9E;
                if (Recomp.TakePendingResume(0x020D5DAA))
                    goto __resume_020D5DAA;
                if (Recomp.TakePendingResume(0x020D5DBA))
                    goto __resume_020D5DBA;
                if (Recomp.TakePendingResume(0x020D5DC6))
                    goto __resume_020D5DC6;
                if (Recomp.TakePendingResume(0x020D5E1E))
                    goto __resume_020D5E1E;
                if (Recomp.TakePendingResume(0x020D5E2A))
                    goto __resume_020D5E2A;
                if (Recomp.TakePendingResume(0x020D5E2E))
                    goto __resume_020D5E2E;
                if (Recomp.TakePendingResume(0x020D5E34))
                    goto __resume_020D5E34;
                if (Recomp.TakePendingResume(0x020D5E3C))
                    goto __resume_020D5E3C;
            }
            // The 11 Thumb halfwords from 0x020D5D88 up to the first call's return address
            // 0x020D5D9E all sit in the 32-byte block at 0x020D5D80, so that block is charged for
            // 11 fetches.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D80, 11, true);
            Recomp.NoteBlock(ctx, 0x020D5D88);
            // Pending scheduler events are serviced here, before the block runs, once the cycle
            // count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D5D88);
            // push {r3, r4, r5, r6, r7, lr}
            uint __addr = ctx.R13;
            // The push stores the lowest register at the lowest address, so R3 lands at SP-24 and
            // LR at SP-4. SP is lowered only after all six writes, which leaves [sp] pointing at
            // the saved R3 slot.
            uint __low = __addr - 24;
            uint __v0 = ctx.R3;
            Memory.Write32(__low, __v0);
            uint __v1 = ctx.R4;
            Memory.Write32(__low + 4, __v1);
            uint __v2 = ctx.R5;
            Memory.Write32(__low + 8, __v2);
            uint __v3 = ctx.R6;
            Memory.Write32(__low + 12, __v3);
            uint __v4 = ctx.R7;
            Memory.Write32(__low + 16, __v4);
            uint __v5 = ctx.R14;
            Memory.Write32(__low + 20, __v5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__low, 6, true);
            ctx.R13 = __addr - 24;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r7, r1
            ctx.R7 = ctx.R1;
            // str r2, [sp]
            Memory.Write32(ctx.R13, ctx.R2);
            // add r0, #212
            // AddsImmediate
            {
                // The first range starts at base + 212.
                uint __op1 = ctx.R0;
                uint __op2 = 212;
                uint __result = __op1 + __op2;
                ctx.C = __result < __op1;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R0 = __result;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // mov r4, #244
            ctx.R4 = 244;
            // mov r2, #244
            ctx.R2 = 244;
            // mov r6, #0
            {
                // R6 stays zero from here on and is the value used for every later field clear.
                uint __result = 0;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R6 = __result;
            }
            Scheduler.Cycles += 2;
            // bl 0x01FF98E8
            {
                // R14 gets the return address 0x020D5D9E with bit 0 set to mark Thumb.
                // PushActiveCall records the same address that TakePendingResume and TryResumeAt
                // use for this call.
                ctx.R14 = 0x020D5D9F;
                Recomp.PushActiveCall(0x020D5D9E);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, TryResumeAt decides whether execution continues at
                // the label below. When it returns false, this method returns at once with its
                // frame still pushed.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5D9E))
                        return;
                }
            }
            __resume_020D5D9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D80, 1, true) + CPUTiming.FetchCycles(0x020D5DA0, 5, true);
            // add r4, #212
            // AddImmediate8
            {
                // R4 = 244 + 212 = 456, which is the end of the first range (212..455), so the
                // second range starts right after it.
                uint __op1 = ctx.R4;
                uint __imm = 212;
                ctx.R4 = __op1 + __imm;
            }
            // add r0, r5, r4
            // Add
            {
                uint __op1 = ctx.R5;
                uint __op2 = ctx.R4;
                uint __result = __op1 + __op2;
                ctx.C = __result < __op1;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R0 = __result;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // mov r2, #204
            {
                // The second range is 204 bytes long and covers 456..659.
                uint __result = 204;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += 2;
            // bl 0x01FF98E8
            {
                ctx.R14 = 0x020D5DAB;
                Recomp.PushActiveCall(0x020D5DAA);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5DAA))
                        return;
                }
            }
            __resume_020D5DAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5DA0, 8, true);
            // mov r4, #165
            ctx.R4 = 165;
            // lsl r4, r4, #2
            ctx.R4 = ctx.R4 << 2;
            // add r0, r5, r4
            ctx.R0 = ctx.R5 + ctx.R4;
            // sub r4, #252
            ctx.R4 = ctx.R4 - 252;
            // mov r1, #0
            ctx.R1 = 0;
            // add r2, r4, #0
            // AddsImmediateThree
            {
                // R4 was 165 << 2 = 660, giving R0 = base + 660, and then 660 - 252 = 408. R2 =
                // 408 makes the third range 660..1067.
                uint __op1 = ctx.R4;
                uint __op2 = 0;
                uint __result = __op1 + __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __op1;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += 2;
            // bl 0x01FF98E8
            {
                ctx.R14 = 0x020D5DBB;
                Recomp.PushActiveCall(0x020D5DBA);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5DBA))
                        return;
                }
            }
            __resume_020D5DBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5DA0, 3, true) + CPUTiming.FetchCycles(0x020D5DC0, 3, true);
            // The literal read at 0x020D5E44 is charged, but its value 1068 is written directly.
            // Since 1068 + 408 = 1476, the four ranges cover offsets 212..1475 with no gap between
            // them.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5E44);
            // ldr r0, [pc, #136]
            ctx.R0 = 1068;
            // mov r1, #0
            ctx.R1 = 0;
            // add r0, r5, r0
            ctx.R0 = ctx.R5 + ctx.R0;
            // add r2, r4, #0
            // AddsImmediateThree
            {
                // R4 must still be 408 after the previous call for this length to match the third
                // range.
                uint __op1 = ctx.R4;
                uint __op2 = 0;
                uint __result = __op1 + __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __op1;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += 2;
            // bl 0x01FF98E8
            {
                ctx.R14 = 0x020D5DC7;
                Recomp.PushActiveCall(0x020D5DC6);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5DC6))
                        return;
                }
            }
            __resume_020D5DC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5DC0, 13, true) + CPUTiming.FetchCycles(0x020D5DE0, 16, true) + CPUTiming.FetchCycles(0x020D5E00, 15, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                // The halfword at +172 is built by repeated read-modify-write steps: it is written
                // as 0, ORed with 4, ORed with 2, then bit value 16 is cleared. Starting from 0
                // this gives 0 -> 4 -> 6 -> 6, as long as each read returns what was just written.
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // strh r6, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // ldrh r1, [r0]
            ctx.R1 = Halfword(ctx.R0);
            // mov r0, #4
            ctx.R0 = 4;
            // str r7, [r5, #12]
            Memory.Write32(ctx.R5 + 12, ctx.R7);
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // ldrh r1, [r0]
            ctx.R1 = Halfword(ctx.R0);
            // mov r0, #2
            ctx.R0 = 2;
            // strh r6, [r5, #24]
            Memory.Write16(ctx.R5 + 24, (ushort)ctx.R6);
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // ldrh r1, [r0]
            ctx.R1 = Halfword(ctx.R0);
            // mov r0, #16
            ctx.R0 = 16;
            // strh r6, [r5, #26]
            Memory.Write16(ctx.R5 + 26, (ushort)ctx.R6);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #172
            // AddImmediate8
            {
                // This store completes the flag halfword at +172. The entry R2, saved at [sp], is
                // then copied into +16.
                uint __op1 = ctx.R0;
                uint __imm = 172;
                ctx.R0 = __op1 + __imm;
            }
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // ldr r0, [sp]
            ctx.R0 = Word(ctx.R13);
            // str r0, [r5, #16]
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #185
            // AddImmediate8
            {
                // The bytes at +185 and +187 are cleared and +186 is left untouched.
                uint __op1 = ctx.R0;
                uint __imm = 185;
                ctx.R0 = __op1 + __imm;
            }
            // strb r6, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #187
            // AddsImmediate
            {
                uint __op1 = ctx.R0;
                uint __op2 = 187;
                uint __result = __op1 + __op2;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R0 = __result;
            }
            // strb r6, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // mov r0, #99
            ctx.R0 = 99;
            // lsl r0, r0, #4
            // MovsRegister
            {
                // 99 << 4 = 1584, so the word at base + 1584 is cleared. C takes bit 28 of 99,
                // which is 0.
                uint __op1 = ctx.R0;
                int __shift = 4;
                uint __result = __op1 << __shift;
                ctx.C = (__op1 & (1 << (32 - __shift))) != 0;
                ctx.R0 = __result;
            }
            // str r6, [r5, r0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            // mov r0, #112
            {
                // R0 = 112 is the argument to FUN_02057980, and its R0 result is stored at +196
                // right after the call.
                uint __result = 112;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            // From this point each call is charged JumpCycles for its target, while the four
            // earlier calls added a flat 2 cycles instead.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            // bl 0x02057980
            {
                ctx.R14 = 0x020D5E1F;
                Recomp.PushActiveCall(0x020D5E1E);
                Funcs.FUN_02057980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5E1E))
                        return;
                }
            }
            __resume_020D5E1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5E00, 1, true) + CPUTiming.FetchCycles(0x020D5E20, 5, true);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // add r1, #196
            // AddsImmediate
            {
                // R1 = base + 196 is the destination for the R0 that FUN_02057980 returned.
                uint __op1 = ctx.R1;
                uint __op2 = 196;
                uint __result = __op1 + __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __op1;
                ctx.V = ((__op1 ^ __result) & (__op2 ^ __result)) >> 31 != 0;
                ctx.R1 = __result;
            }
            // str r0, [r1]
            Memory.Write32(ctx.R1, ctx.R0);
            // The literal at 0x020D5E48 is charged as a read, and its value 4980 becomes the R0
            // argument to FUN_020D7C4C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5E48);
            // ldr r0, [pc, #32]
            ctx.R0 = 4980;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C4C, true);
            // bl 0x020D7C4C
            {
                ctx.R14 = 0x020D5E2B;
                Recomp.PushActiveCall(0x020D5E2A);
                Funcs.FUN_020D7C4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5E2A))
                        return;
                }
            }
            __resume_020D5E2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5E20, 2, true);
            // No register is set before this call, so FUN_020D7E4C receives whatever registers
            // FUN_020D7C4C left behind.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E4C, true);
            // bl 0x020D7E4C
            {
                ctx.R14 = 0x020D5E2F;
                Recomp.PushActiveCall(0x020D5E2E);
                Funcs.FUN_020D7E4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5E2E))
                        return;
                }
            }
            __resume_020D5E2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5E20, 3, true);
            // mov r0, #3
            {
                // R0 = 3 is the only argument set for FUN_020D71F4.
                uint __result = 3;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71F4, true);
            // bl 0x020D71F4
            {
                ctx.R14 = 0x020D5E35;
                Recomp.PushActiveCall(0x020D5E34);
                Funcs.FUN_020D71F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5E34))
                        return;
                }
            }
            __resume_020D5E34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5E20, 4, true);
            // The two literals at 0x020D5E4C and 0x020D5E50 supply R0 = 3000 and R1 = 2500 for
            // FUN_020D71C0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5E4C);
            // ldr r0, [pc, #20]
            ctx.R0 = 3000;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5E50);
            // ldr r1, [pc, #24]
            ctx.R1 = 2500;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71C0, true);
            // bl 0x020D71C0
            {
                ctx.R14 = 0x020D5E3D;
                Recomp.PushActiveCall(0x020D5E3C);
                Funcs.FUN_020D71C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020D5E3C))
                        return;
                }
            }
            __resume_020D5E3C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5E20, 2, true) + CPUTiming.FetchCycles(0x020D5E40, 1, true);
            // mov r0, #1
            {
                // The word at +4 is set to 1 only after every call has returned, so it is the last
                // field this routine writes.
                uint __result = 1;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            // str r0, [r5, #4]
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // pop {r3, r4, r5, r6, r7, pc}
            uint __addr1 = ctx.R13;
            // The pop reads back the six words written by the push. The sixth word, the saved LR,
            // goes into __v11 and is used as the new PC rather than loaded into a general
            // register.
            uint __low1 = __addr1;
            uint __v6 = Memory.Read32(__low1);
            ctx.R3 = __v6;
            uint __v7 = Memory.Read32(__low1 + 4);
            ctx.R4 = __v7;
            uint __v8 = Memory.Read32(__low1 + 8);
            ctx.R5 = __v8;
            uint __v9 = Memory.Read32(__low1 + 12);
            ctx.R6 = __v9;
            uint __v10 = Memory.Read32(__low1 + 16);
            ctx.R7 = __v10;
            uint __v11 = Memory.Read32(__low1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__low1, 6, false);
            // SP returns to its entry value before the return target is examined, so a tail jump
            // sees the caller's stack.
            ctx.R13 = __addr1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__v11, (__v11 & 1) != 0);
            // A popped address that equals the entry R14, ignoring bit 0, is a plain return, and
            // then only the Thumb state below changes.
            if ((__v11 & ~1u) != __savedthumb)
            {
                // A real TailJump leaves the function's own code. A target
                // inside it (0x020D5D8A-0x020D5E53) is local code - a give-up,
                // not a tail call.
                if ((__v11 & ~1u) is >= 0x020D5D8Au and <= 0x020D5E53u)
                    throw Recomp.JumpError("FUN_020D5D88", 0x020D5E40, __v11);
                // IndirectJump runs at the popped address first. TailJump then receives the
                // current R14 together with the entry return address.
                uint __wasThumb = ctx.R14;
                Recomp.IndirectJump(ctx, __v11);
                Recomp.TailJump(ctx, __wasThumb, __savedthumb);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and the
            // other CPSR bits are kept.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__v11 & 1u) << 5)), 0xFF);
        }
    }
}
