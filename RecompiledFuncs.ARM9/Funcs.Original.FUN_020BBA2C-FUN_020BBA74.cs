/*
 * Runs two Thumb routines against an emulated CPU context, updating registers, flags, guest memory
 * and the scheduler cycle count as each instruction would. FUN_020BBA2C calls FUN_020BB924 with
 * its incoming r0 and keeps that result in r4. When the result is at least 1, it copies two bytes
 * from a 22-byte-stride table, indexed by the incoming r0, to fixed addresses, and calls
 * FUN_02093708 if a third byte is nonzero. It then returns the FUN_020BB924 result in r0.
 * FUN_020BBA74 calls FUN_020BB8DC and then FUN_020BB924 with the same r0 and r1 = 0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BBA2C(RecompContext ctx)
        {
            NoteEntry(0x020BBA2Cu);
            // Entry link register with the Thumb bit cleared; the epilogue compares the popped pc
            // with it to recognise a normal return.
            uint __retAddr = ((ctx.R14 & 0xFFFFFFFEu));
            // A pending resume aimed at one of the post-call labels jumps straight there and skips
            // the prologue, so it relies on the stack frame already being in guest memory.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BBA34u)) goto l_020BBA34;
                if (TakePendingResume(0x020BBA5Au)) goto l_020BBA5A;
            }
            
            // The fetch cost is charged before anything runs, and queued events are serviced once
            // the cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA20, 4, true);
            NoteBlock(ctx, 0x020BBA2Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BBA2Cu);
            // push {r3, r4, r5, r14}
            var __sp = ctx.R13;
            // The 16-byte frame puts r3 at the lowest address and lr at the highest, matching the
            // order the epilogue reads them back.
            var __addr = __sp - 16u;
            Memory.Write32(__addr + 0u, ctx.R3);
            Memory.Write32(__addr + 4u, ctx.R4);
            Memory.Write32(__addr + 8u, ctx.R5);
            Memory.Write32(__addr + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
            ctx.R13 = __addr;
            // adds r5, r0, #0
            var __src = ctx.R0;
            var __val = (uint)0;
            var __result = __src + __val;
            // Adding zero cannot carry or overflow, so C and V always end false; only N and Z
            // depend on r0.
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.C = __result < __src;
            ctx.V = (int)((__src ^ __result) & (__val ^ __result)) < 0;
            ctx.R5 = __result;
            // bl 0x020bb924 (jump)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB924, true);
            // The return address has bit 0 set so that a later pop returns in Thumb state.
            ctx.R14 = 0x020BBA35u;
            PushActiveCall(0x020BBA34u);
            Funcs.FUN_020BB924(ctx);
            PopActiveCall();
            // After an unwinding callee, this method returns unless TryResumeAt claims this
            // address, in which case execution falls into the label below.
            if (IsUnwinding && !TryResumeAt(0x020BBA34u)) return;
l_020BBA34:
            // mov r4, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA20, 3, true);
            ctx.R4 = ctx.R0;
            // cmp r4, #1
            var __cmpLhs = ctx.R4;
            var __cmpRhs = (uint)1;
            // Only N and V are computed, and N != V is a signed r4 < 1 test. For example, r4 = 0
            // gives 0xFFFFFFFF with N true and V false, so the table copy is skipped. For r4 =
            // 0x80000000, N is false and V is true, so it is skipped too.
            var __add = (uint)(__cmpLhs - __cmpRhs);
            ctx.N = (int)(__add) < 0;
            ctx.V = (int)((__cmpLhs ^ __cmpRhs) & (__cmpLhs ^ __add)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BBA5A, true);
            }
            else
            {
                // One charge covers the fetches for both the fall-through block and the block
                // starting at 0x020BBA40.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA20, 3, true) + CPUTiming.FetchCycles(0x020BBA40, 11, true);
                // mov r0, #22 (0x16)
                ctx.R0 = 0x00000016u;
                // ldr r1, [pc, #236]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BBA60);
                // The PC-relative literal is folded into a constant, but the word-read cost is
                // still charged.
                ctx.R1 = 0x020E9F7Bu;
                // mul r0, r5, r0
                var __mulSrc = ctx.R5;
                var __mulIm = ctx.R0;
                // The index is the incoming r0 saved in r5, times 22, with wrapping arithmetic.
                // For example, r5 = 3 gives offset 66, so the first byte is read from 0x020E9F7B +
                // 66.
                var __mulResult = unchecked(__mulSrc * __mulIm);
                ctx.R0 = __mulResult;
                // ldrb r2, [r1, r0]
                ctx.R2 = Memory.Read8((uint)(ctx.R1 + ctx.R0));
                // ldr r1, [pc, #240]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BBA64);
                ctx.R1 = 0x021A5D7Cu;
                // strb r2, [r1]
                Memory.Write8(ctx.R1, (byte)ctx.R2);
                // ldr r1, [pc, #240]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BBA68);
                ctx.R1 = 0x020E9F7Au;
                // ldrb r2, [r1, r0]
                ctx.R2 = Memory.Read8((uint)(ctx.R1 + ctx.R0));
                // ldr r1, [pc, #240]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BBA6C);
                ctx.R1 = 0x021A5C9Au;
                // strb r2, [r1]
                Memory.Write8(ctx.R1, (byte)ctx.R2);
                // ldr r1, [pc, #240]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BBA70);
                ctx.R1 = 0x020E9F7Cu;
                // ldrb r0, [r1, r0]
                ctx.R0 = Memory.Read8((uint)(ctx.R1 + ctx.R0));
                // This compares the third table byte with zero; Z set means the byte was zero and
                // the FUN_02093708 call is skipped.
                var __src0 = ctx.R0;
                var __val0 = (uint)0;
                var __result0 = unchecked(__src0 - __val0);
                ctx.N = (int)(__result0) < 0;
                ctx.Z = __result0 == 0;
                ctx.C = __src0 >= __val0;
                ctx.V = (int)((__src0 ^ __val0) & (__src0 ^ __result0)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BBA5A, true);
                }
                else
                {
                    // bl 0x02093708 [jump] (bl16)
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA40, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093708, true);
                    ctx.R14 = 0x020BBA5Bu;
                    PushActiveCall(0x020BBA5Au);
                    Funcs.FUN_02093708(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020BBA5Au)) return;
                }
            }
l_020BBA5A:
            uint __v16;
            // The loop exists so that a popped pc equal to l_020BBA5A can rerun the epilogue
            // through continue instead of a goto.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BBA40, 2, true);
                // adds r0, r4, #0
                var __src1 = ctx.R4;
                var __val1 = (uint)0;
                var __result1 = unchecked(__src1 + __val1);
                ctx.N = (int)(__result1) < 0;
                ctx.Z = __result1 == 0;
                ctx.C = __result1 < __src1;
                ctx.V = (int)((__src1 ^ __result1) & (__val1 ^ __result1)) < 0;
                ctx.R0 = __result1;
                // pop {r3, r4, r5, pc}
                var __sp0 = ctx.R13;
                var __addr0 = __sp0;
                ctx.R3 = Memory.Read32(__addr0 + 0u);
                ctx.R4 = Memory.Read32(__addr0 + 4u);
                ctx.R5 = Memory.Read32(__addr0 + 8u);
                // The popped pc stays in a local, so control transfer is decided here instead of
                // by writing a register.
                __v16 = Memory.Read32(__addr0 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 4, false);
                ctx.R13 = __sp0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v16, (__v16 & 1) != 0u);
                // A popped pc equal to the entry lr breaks out as a normal return. Targets inside
                // this routine raise JumpError. Any other target runs through IndirectJump and
                // then TailJump with the saved lr.
                if (((__v16 & 0xFFFFFFFEu)) != __retAddr)
                {
                    if (((__v16 & 0xFFFFFFFEu)) == 0x020BBA5Au) continue;
                    else if (((__v16 & 0xFFFFFFFEu)) >= 0x020BBA2Eu && ((__v16 & 0xFFFFFFFEu)) <= 0x020BBA73u) throw Recomp.JumpError("FUN_020BBA2C", 0x020BBA5Cu, __v16);
                    else
                    {
                        uint __target = ctx.R14;
                        IndirectJump(ctx, __v16);
                        TailJump(ctx, __target, __retAddr);
                    }
                }
                break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, writing only the low
            // control byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__v16 & 1u) << 5), 0x000000FFu);
        }
        
        /// <summary>
        /// Keeps the incoming r0 in r4 across the FUN_20BB8DC call so that FUN_020BB924 receives
        /// the same value. Its r0 on return is whatever FUN_020BB924 leaves there.
        /// </summary>
        public static void FUN_020BBA74(RecompContext ctx)
        {
            NoteEntry(0x020BBA74u);
            uint __retAddr = ((ctx.R14 & 0xFFFFFFFEu));
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BBA7Cu)) goto l_020BBA7C;
                if (TakePendingResume(0x020BBA84u)) goto l_020BBA84;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA60, 4, true);
            NoteBlock(ctx, 0x020BBA74u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BBA74u);
            // push {r4,  r14}
            var __sp = ctx.R13;
            // The 8-byte frame holds r4 below lr, and the epilogue reads it back in that order.
            var __addr = __sp - 8u;
            Memory.Write32(__addr + 0u, ctx.R4);
            Memory.Write32(__addr + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            ctx.R13 = __addr;
            // adds r4, r0, #0
            var __src = ctx.R0;
            var __val = (uint)0;
            var __result = __src + __val;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.C = __result < __src;
            ctx.V = (int)((__src ^ __result) & (__val ^ __result)) < 0;
            ctx.R4 = __result;
            // bl 0x020bb8dc (jump)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB8DC, true);
            ctx.R14 = 0x020BBA7Du;
            PushActiveCall(0x020BBA7Cu);
            Funcs.FUN_020BB8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BBA7Cu)) return;
l_020BBA7C:
            // mov r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BBA60, 2, true) + CPUTiming.FetchCycles(0x020BBA80, 2, true);
            // This move only updates C and V, and both always end false. N and Z are set by the
            // mov r1, #0 that follows, so Z ends true.
            var __src0 = ctx.R4;
            var __val0 = (uint)0;
            var __result0 = unchecked(__src0 + __val0);
            ctx.C = __result0 < __src0;
            ctx.V = (int)((__src0 ^ __result0) & (__val0 ^ __result0)) < 0;
            ctx.R0 = __result0;
            // mov r1, #0
            var __val1 = (uint)0;
            ctx.N = (int)__val1 < 0;
            ctx.Z = __val1 == 0;
            ctx.R1 = __val1;
            // bl 0x020bb924 (jump)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB924, true);
            ctx.R14 = 0x020BBA85u;
            PushActiveCall(0x020BBA84u);
            Funcs.FUN_020BB924(ctx);
            PopActiveCall();
            // On resume at this label, r0 and r1 are not rebuilt; the epilogue only needs r13 and
            // the frame in memory.
            if (IsUnwinding && !TryResumeAt(0x020BBA84u)) return;
l_020BBA84:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BBA80, 1, true);
            // pop {r4, pc}
            var __sp0 = ctx.R13;
            var __addr0 = __sp0;
            ctx.R4 = Memory.Read32(__addr0 + 0u);
            var __v11 = Memory.Read32(__addr0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 2, false);
            ctx.R13 = __sp0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__v11, (__v11 & 1) != 0u);
            if (((__v11 & 0xFFFFFFFEu)) != __retAddr)
            {
                // The in-routine range covers only this method's addresses, so any other
                // mismatching target is treated as an outside jump.
                if (((__v11 & 0xFFFFFFFEu)) >= 0x020BBA76u && ((__v11 & 0xFFFFFFFEu)) <= 0x020BBA85u) throw Recomp.JumpError("FUN_020BBA74", 0x020BBA84u, __v11);
                else
                {
                    uint __target0 = ctx.R14;
                    IndirectJump(ctx, __v11);
                    TailJump(ctx, __target0, __retAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__v11 & 1u) << 5), 0x000000FFu);
        }
    }
}
