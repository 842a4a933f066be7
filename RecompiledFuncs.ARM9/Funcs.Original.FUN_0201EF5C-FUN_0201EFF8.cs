/*
 * Emulates three ARM Thumb routines against a RecompContext register file, emulated memory and a
 * cycle-counting scheduler. Each method has the same shape: entry dispatch for pending resumes, a
 * prologue that charges fetch cycles, may run due events and pushes registers onto the emulated
 * stack at R13, a body of register and memory work, and an epilogue that pops the frame and routes
 * the return address. FUN_0201EFA0 clamps a position, passes derived values through helper calls
 * and finishes by calling FUN_0201EF5C, which stores a sum of two 16-bit values at offset 20 of an
 * output block. FUN_0201EFF8 fills a small header and a table of sequential halfwords. Every call
 * is bracketed by PushActiveCall/PopActiveCall, and a routine returns early when Recomp reports
 * unwinding that cannot resume at that call's return point.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and an output pointer in R2. It stores into the word at
        /// output+20 the sum of a halfword read through the pointer FUN_0201E830 returns and the
        /// low half of the word at object+44, both halved when a flag bit is clear. The sum is also
        /// left in R0, while R3, R4 and R5 are restored from the frame.
        /// </summary>
        public static void FUN_0201EF5C(RecompContext ctx)
        {
            Recomp.NoteEntry(33681244u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // address against it to tell a normal return from a jump elsewhere.
            uint num =  ctx.R14 & 0xFFFFFFFE;
            // Each TakePendingResume test names one resume point in this routine; the first that
            // matches jumps straight to its label, skipping the prologue and its stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33681266u))
                {
                    goto L_0201EF84;
                }
                if (Recomp.TakePendingResume(33681268u))
                {
                    goto L_0201EF8C;
                }
                if (Recomp.TakePendingResume(33681270u))
                {
                    goto L_0201EF96;
                }
                if (Recomp.TakePendingResume(33681300u))
                {
                    goto L_0201F004;
                }
            }
            // Charges the fetch cost of the entry block before any work, then lets the scheduler
            // process events once the cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33681216u, 2, true) + CPUTiming.FetchCycles(33681248u, 3, true);
            Recomp.NoteBlock(ctx, 33681244u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33681244u);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte frame below R13, lowest register at the lowest
            // address, and credits the sequential-access saving for the four stores; R13 is
            // lowered only after all four writes.
            uint num2 = ctx.R13;
            uint num3 = num2 - 16;
            Memory.Write32(num3, ctx.R3);
            Memory.Write32(num3 + 4, ctx.R4);
            Memory.Write32(num3 + 8, ctx.R5);
            Memory.Write32(num3 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num3, 4, true);
            ctx.R13 = num2 - 16;
            // R5 and R4 hold the object and output pointers for the rest of the routine and are
            // read again after the call.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            uint num4 = ctx.R5;
            ctx.Z = (num4 == 0);
            // A null object skips the call and continues at L_0201EF8C with R0 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681268u, true);
                goto L_0201EF8C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681248u, 3, true);
            // A zero halfword at object+52 also skips the call; otherwise it is an offset added to
            // the object pointer to form R0 for FUN_0201E830, e.g. object 0x1000 with offset 0x20
            // passes 0x1020.
            ctx.R0 = Loads.Halfword(ctx.R5 + 52);
            uint num5 = ctx.R0;
            ctx.Z = (num5 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681268u, true);
                goto L_0201EF8C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681248u, 3, true);
            uint num6 = ctx.R5;
            uint num7 = ctx.R0;
            uint num8 = num6 + num7;
            ctx.N = ((int)num8 < 0);
            ctx.Z = (num8 == 0);
            ctx.C = (num8 < num6);
            ctx.V = ((int)((num6 ^ num8) & (num7 ^ num8)) < 0);
            ctx.R0 = num8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33679408u, true);
            // The return address is written with bit 0 set, as a Thumb return, and the active-call
            // bracket records the point at which an unwinding run can re-enter through the entry
            // dispatch.
            ctx.R14 = 33681267u;
            Recomp.PushActiveCall(33681266u);
            Funcs.FUN_0201E830(ctx);
            Recomp.PopActiveCall();
            // When unwinding cannot resume here, the method returns at once without popping its
            // frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681266u))
            {
                return;
            }
            goto L_0201EF84;
            L_0201EF84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681248u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33681270u, true);
            goto L_0201EF96;
            L_0201EF8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681248u, 1, true);
            ctx.R0 = 0u;
            goto L_0201EF96;
            L_0201EF96:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681248u, 5, true) + CPUTiming.FetchCycles(33681280u, 6, true);
            // R3 takes the low 16 bits of the word at object+44, zero-extended: the shift left 16
            // then right 16 on a uint is logical, and the mask with 536870911 keeps those 16 bits
            // unchanged, e.g. 0x12345678 gives 0x5678.
            ctx.R2 = Loads.Word(ctx.R5 + 44);
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R2 = (uint)(int)(ctx.R2 << 16);
            ctx.R3 = (uint)(int)ctx.R2 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33681308u);
            ctx.R2 = 536870911u;
            ctx.R2 = (ctx.R2 & ctx.R3);
            ctx.R2 = (uint)(int)(ctx.R2 << 16);
            ctx.R3 = (uint)(int)ctx.R2 >> 16;
            // Bit 0 of the second halfword is moved to bit 31; a nonzero result means the bit is
            // set, and R1 and R3 are kept as they are.
            ctx.R2 = Loads.Halfword(ctx.R0 + 2);
            num3 = ctx.R2 << 31;
            ctx.Z = (((int)num3) == 0);
            ctx.R2 = num3;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681300u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33681280u, 4, true);
                // With bit 0 clear, each value is halved: shifting left 15 then logically right 16
                // drops bit 0, e.g. R1 = 100 becomes 50 and R3 = 7 becomes 3.
                ctx.R0 = ctx.R1 << 15;
                ctx.R1 = (uint)(int)ctx.R0 >> 16;
                ctx.R0 = ctx.R3 << 15;
                ctx.R3 = (uint)(int)ctx.R0 >> 16;
            }
            goto L_0201F004;
            L_0201F004:
            while (true)
            {
                // Stores R1 + R3 at output+20, e.g. 50 + 3 writes 53, setting N, Z, C and V from
                // the add.
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(33681280u, 3, true);
                num4 = ctx.R1;
                num5 = ctx.R3;
                num6 = num4 + num5;
                ctx.N = ((int)num6 < 0);
                ctx.Z = (num6 == 0);
                ctx.C = (num6 < num4);
                ctx.V = ((int)((num4 ^ num6) & (num5 ^ num6)) < 0);
                ctx.R0 = num6;
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                // Pops the prologue's frame; the fourth word is the saved LR, used as the return
                // target instead of being loaded into a register.
                uint num9 = ctx.R13;
                uint num10 = (num9);
                ctx.R3 = Memory.Read32(num10);
                ctx.R4 = Memory.Read32(num10 + 4);
                ctx.R5 = Memory.Read32(num10 + 8);
                num7 = Memory.Read32(num10 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num10, 4, false);
                ctx.R13 = num9 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1u) != 0);
                // A return to the caller's own address ends the method; a return to one of this
                // routine's labels is dispatched inside it.
                if ((num7 & 0xFFFFFFFE) == num)
                {
                    break;
                }
                num8 = num7 & 0xFFFFFFFE;
                switch (num8)
                {
                case 33681268u:
                    goto L_0201EF8C;
                case 33681270u:
                    goto L_0201EF96;
                case 33681300u:
                    continue;
                }
                // The unsigned subtraction wraps targets below 33681246 to large values, so one
                // compare tests both ends of the span up to 33681312; a target inside it without a
                // label raises a jump error, while one outside runs through IndirectJump and then
                // TailJump with the caller's address.
                if ((num7 & 0xFFFFFFFE) - 33681246 < 66u)
                {
                    throw Recomp.JumpError("FUN_0201EF5C", 33681304u, num7);
                }
                uint num11 = ctx.R14;
                Recomp.IndirectJump(ctx,  num7);
                Recomp.TailJump(ctx, num11, num);
                break;
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, and clears it
            // when that bit is 0.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((num7 & 1u) << 5), 255u);
        }

        /// <summary>
        /// Takes a destination pointer in R0, a parameter block in R1 and a 16-bit value in R2. It
        /// clamps the word at block+0 to a range set by the record whose pointer is at block+8,
        /// then passes values through FUN_0201EAC8, FUN_0201EA98 and FUN_0201EEC0, and, unless byte
        /// 3 of the FUN_0201EAC8 result is 255, through FUN_0201EAB0 and FUN_0201EF5C.
        /// </summary>
        public static void FUN_0201EFA0(RecompContext ctx)
        {
            Recomp.NoteEntry(33681312u);
            uint num =  ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33681334u))
                {
                    goto L_0201EFBE;
                }
                if (Recomp.TakePendingResume(33681340u))
                {
                    goto L_0201EFCC;
                }
                if (Recomp.TakePendingResume(33681354u))
                {
                    goto L_0201EFDE;
                }
                if (Recomp.TakePendingResume(33681364u))
                {
                    goto L_0201EFE8;
                }
                if (Recomp.TakePendingResume(33681374u))
                {
                    goto L_0201EFEE;
                }
                if (Recomp.TakePendingResume(33681386u))
                {
                    goto L_0201EFFE;
                }
                if (Recomp.TakePendingResume(33681396u))
                {
                    goto L_0201F010;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681312u, 9, true);
            Recomp.NoteBlock(ctx, 33681312u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33681312u);
            }
            // Pushes R3 to R7 and LR as a 24-byte frame so R4 to R7 can carry values across the
            // five calls.
            uint num2 = ctx.R13;
            uint num3 = num2 - 24;
            Memory.Write32(num3, ctx.R3);
            Memory.Write32(num3 + 4, ctx.R4);
            Memory.Write32(num3 + 8, ctx.R5);
            Memory.Write32(num3 + 12, ctx.R6);
            Memory.Write32(num3 + 16, ctx.R7);
            Memory.Write32(num3 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num3, 6, true);
            ctx.R13 = num2 - 24;
            ctx.R5 = ctx.R1;
            // The record's halfword at offset 4, shifted left 12, is the exclusive upper bound for
            // the position read from block+0.
            ctx.R4 = Loads.Word(ctx.R5 + 8);
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            ctx.R3 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 << 12;
            uint num4 = ctx.R3;
            uint num5 = ctx.R0;
            uint num6 = num4 - num5;
            ctx.N = ((int)num6 < 0);
            ctx.V = ((int)((num4 ^ num5) & (num4 ^ num6)) < 0);
            // N != V is a signed R3 < R0. With a halfword of 2 the bound is 8192: a position of
            // 9000 becomes 8191, 100 stays 100 after the lower check, and -5 becomes 0.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681334u, true);
                goto L_0201EFBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681312u, 2, true);
            ctx.R3 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33681340u, true);
            goto L_0201EFCC;
            L_0201EFBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681312u, 2, true);
            uint num7 = ctx.R3;
            uint num8 = 0u;
            uint num9 = num7 - num8;
            ctx.N = ((int)num9 < 0);
            ctx.V = ((int)((num7 ^ num8) & (num7 ^ num9)) < 0);
            // N == V means R3 >= 0, so only a negative position is replaced with zero.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681340u, true);
                goto L_0201EFCC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681312u, 1, true);
            ctx.R3 = 0u;
            goto L_0201EFCC;
            L_0201EFCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681312u, 2, true) + CPUTiming.FetchCycles(33681344u, 5, true);
            // R1 becomes the low 16 bits of the caller's R2, and R2 the clamped position's bits 12
            // to 27 via shift left 4 and right 16, e.g. 8191 gives 1 and 100 gives 0; C is set
            // from bit 15, the last bit shifted out.
            ctx.R1 = ctx.R2 << 16;
            ctx.R2 = ctx.R3 << 4;
            // Adding zero copies R4 into R0 while updating flags; the same pattern moves values
            // before the later calls.
            uint num10 = ctx.R4;
            uint num11 = 0u;
            uint num12 = num10 + num11;
            ctx.V = ((int)((num10 ^ num12) & (num11 ^ num12)) < 0);
            ctx.R0 = num12;
            ctx.R1 = (uint)(int)ctx.R1 >> 16;
            num2 = ctx.R2 >> 16;
            ctx.N = ((int)num2 < 0);
            ctx.Z = (num2 == 0);
            ctx.C = ((ctx.R2 & 0x8000) != 0u);
            ctx.R2 = num2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33680072u, true);
            ctx.R14 = 33681355u;
            Recomp.PushActiveCall(33681354u);
            Funcs.FUN_0201EAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681354u))
            {
                return;
            }
            goto L_0201EFDE;
            L_0201EFDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681344u, 5, true);
            // R7 keeps the FUN_0201EAC8 result pointer: its byte at offset 2 goes to FUN_0201EA98,
            // and its byte at offset 3 is tested after FUN_0201EEC0 returns.
            ctx.R7 = ctx.R0;
            ctx.R1 = Memory.Read8(ctx.R7 + 2);
            uint num13 = ctx.R4;
            num3 = 0;
            uint num14 = num13 + num3;
            ctx.N = ((int)num14 < 0);
            ctx.Z = (num14 == 0);
            ctx.C = (num14 < num13);
            ctx.V = ((int)((num13 ^ num14) & (num3 ^ num14)) < 0);
            ctx.R0 = num14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33680024u, true);
            ctx.R14 = 33681365u;
            Recomp.PushActiveCall(33681364u);
            Funcs.FUN_0201EA98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681364u))
            {
                return;
            }
            goto L_0201EFE8;
            L_0201EFE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681344u, 5, true);
            // The FUN_0201EA98 result moves to R1, the word at block+20 to R0 and the destination
            // pointer to R2 for FUN_0201EEC0.
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            uint num15 = ctx.R6;
            uint num16 = 0u;
            uint num17 = num15 + num16;
            ctx.N = ((int)num17 < 0);
            ctx.Z = (num17 == 0);
            ctx.C = (num17 < num15);
            ctx.V = ((int)((num15 ^ num17) & (num16 ^ num17)) < 0);
            ctx.R2 = num17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33681088u, true);
            ctx.R14 = 33681375u;
            Recomp.PushActiveCall(33681374u);
            Funcs.FUN_0201EEC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681374u))
            {
                return;
            }
            goto L_0201EFEE;
            L_0201EFEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681344u, 1, true) + CPUTiming.FetchCycles(33681376u, 2, true);
            ctx.R1 = Memory.Read8(ctx.R7 + 3);
            uint num18 = ctx.R1;
            uint num19 = 255u;
            uint num20 = num18 - num19;
            ctx.N = ((int)num20 < 0);
            ctx.Z = (num20 == 0);
            ctx.C = (num18 >= num19);
            ctx.V = ((int)((num18 ^ num19) & (num18 ^ num20)) < 0);
            // A byte value of 255 skips the last two calls and goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681396u, true);
                goto L_0201F010;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681376u, 3, true);
            uint num21 = ctx.R4;
            uint num22 = 0u;
            uint num23 = num21 + num22;
            ctx.N = ((int)num23 < 0);
            ctx.Z = (num23 == 0);
            ctx.C = (num23 < num21);
            ctx.V = ((int)((num21 ^ num23) & (num22 ^ num23)) < 0);
            ctx.R0 = num23;
            Scheduler.Cycles += CPUTiming.JumpCycles(33680048u, true);
            ctx.R14 = 33681387u;
            Recomp.PushActiveCall(33681386u);
            Funcs.FUN_0201EAB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681386u))
            {
                return;
            }
            goto L_0201EFFE;
            L_0201EFFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681376u, 5, true);
            // FUN_0201EF5C receives the word at block+20 as its object in R0 and the destination
            // pointer as its output in R2, so its sum lands at destination+20.
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            uint num24 = ctx.R6;
            uint num25 = 0u;
            uint num26 = num24 + num25;
            ctx.N = ((int)num26 < 0);
            ctx.Z = (num26 == 0);
            ctx.C = (num26 < num24);
            ctx.V = ((int)((num24 ^ num26) & (num25 ^ num26)) < 0);
            ctx.R2 = num26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33681244u, true);
            ctx.R14 = 33681397u;
            Recomp.PushActiveCall(33681396u);
            Funcs.FUN_0201EF5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33681396u))
            {
                return;
            }
            goto L_0201F010;
            L_0201F010:
            while (true)
            {
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(33681376u, 1, true);
                num2 = ctx.R13;
                num3 = (num2);
                ctx.R3 = Memory.Read32(num3);
                ctx.R4 = Memory.Read32(num3 + 4);
                ctx.R5 = Memory.Read32(num3 + 8);
                ctx.R6 = Memory.Read32(num3 + 12);
                ctx.R7 = Memory.Read32(num3 + 16);
                num7 = Memory.Read32(num3 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num3, 6, false);
                ctx.R13 = num2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1u) != 0);
                if ((num7 & 0xFFFFFFFE) == num)
                {
                    break;
                }
                num8 = num7 & 0xFFFFFFFE;
                switch (num8)
                {
                case 33681334u:
                    goto L_0201EFBE;
                case 33681340u:
                    goto L_0201EFCC;
                case 33681396u:
                    continue;
                }
                // Targets from 33681314 up to but not including 33681398 lie inside this routine
                // without a label and raise a jump error.
                if ((num7 & 0xFFFFFFFE) - 33681314 < 84u)
                {
                    throw Recomp.JumpError("FUN_0201EFA0", 33681396u, num7);
                }
                uint num27 = ctx.R14;
                Recomp.IndirectJump(ctx,  num7);
                Recomp.TailJump(ctx, num27, num);
                break;
            }
            // Sets the Thumb bit in CPSR from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((num7 & 1u) << 5), 255u);
        }

        /// <summary>
        /// Takes a structure pointer in R0, a word in R1 and a source pointer in R2. It stores the
        /// word read from the fixed address 34580024 at offset 12, R1 at offset 8 and the count
        /// byte from source+23 at offset 25, then fills count halfwords starting at offset 26.
        /// </summary>
        public static void FUN_0201EFF8(RecompContext ctx)
        {
            Recomp.NoteEntry(33681400u);
            uint num =  ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33681424u))
                {
                    goto L_0201F010;
                }
                if (Recomp.TakePendingResume(33681442u))
                {
                    goto L_0201F038;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681376u, 4, true) + CPUTiming.FetchCycles(33681408u, 6, true);
            Recomp.NoteBlock(ctx, 33681400u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33681400u);
            }
            // Only R3 and R4 are pushed; LR stays in its register, and the epilogue returns
            // through ctx.R14.
            uint num2 = ctx.R13;
            uint num3 = num2 - 8;
            Memory.Write32(num3, ctx.R3);
            Memory.Write32(num3 + 4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num3, 2, true);
            ctx.R13 = num2 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33681448u);
            ctx.R3 = 34580024u;
            ctx.R2 = Memory.Read8(ctx.R2 + 23);
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R4 = 0u;
            Memory.Write32(ctx.R0 + 12, ctx.R3);
            Memory.Write8(ctx.R0 + 25, (byte)ctx.R2);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            uint num4 = ctx.R2;
            uint num5 = 0u;
            uint num6 = num4 - num5;
            ctx.N = ((int)num6 < 0);
            ctx.Z = (num6 == 0);
            ctx.C = (num4 >= num5);
            ctx.V = ((int)((num4 ^ num5) & (num4 ^ num6)) < 0);
            // Subtracting zero from a uint always sets C, so the branch is taken exactly when the
            // count is zero, leaving the table unwritten.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681442u, true);
                goto L_0201F038;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33681408u, 2, true);
            // R1 = 1 << 8 = 256, ORed into every table entry.
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 << 8;
            goto L_0201F010;
            L_0201F010:
            Scheduler.Cycles += CPUTiming.FetchCycles(33681408u, 8, true) + CPUTiming.FetchCycles(33681440u, 1, true);
            // Each loop pass notes its block and may run due events, so the scheduler advances
            // during long tables.
            Recomp.NoteBlock(ctx, 33681424u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33681424u);
            }
            // Writes halfword (i | 256) at structure+26+2*i for the index i in R4, e.g. a count of
            // 3 writes 256, 257 and 258 at offsets 26, 28 and 30; the count is re-read from offset
            // 25 each pass, and the unsigned R4 < count decides whether to loop.
            ctx.R3 = ctx.R4;
            ctx.R2 = ctx.R4 << 1;
            ctx.R3 = ctx.R3 | ctx.R1;
            ctx.R2 = ctx.R0 + ctx.R2;
            Memory.Write16(ctx.R2 + 26, (ushort)ctx.R3);
            ctx.R2 = Memory.Read8(ctx.R0 + 25);
            ctx.R4 = ctx.R4 + 1;
            uint num7 = ctx.R4;
            uint num8 = ctx.R2;
            uint num9 = num7 - num8;
            ctx.N = ((int)num9 < 0);
            ctx.Z = (num9 == 0);
            ctx.C = (num7 >= num8);
            ctx.V = ((int)((num7 ^ num8) & (num7 ^ num9)) < 0);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33681424u, true);
                goto L_0201F010;
            }
            goto L_0201F038;
            L_0201F038:
            while (true)
            {
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(33681440u, 2, true);
                num2 = ctx.R13;
                num3 = num2;
                ctx.R3 = Memory.Read32(num3);
                ctx.R4 = Memory.Read32(num3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num3, 2, false);
                ctx.R13 = num2 + 8;
                num4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(num4, (num4 & 1u) != 0);
                if ((num4 & 0xFFFFFFFE) == num)
                {
                    break;
                }
                num5 = num4 & 0xFFFFFFFE;
                if (num5 == 33681424u)
                {
                    goto L_0201F010;
                }
                if (num5 == 33681442u)
                {
                    continue;
                }
                // Targets from 33681402 up to but not including 33681452 lie inside this routine
                // without a label and raise a jump error.
                if ((num4 & 0xFFFFFFFE) - 33681402 < 50u)
                {
                    throw Recomp.JumpError("FUN_0201EFF8", 33681444u, num4);
                }
                uint num10 = ctx.R14;
                Recomp.IndirectJump(ctx,  num4);
                Recomp.TailJump(ctx, num10, num);
                break;
            }
            // The Thumb bit comes from bit 0 of ctx.R14, the register this routine returns
            // through.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 255u);
        }
    }
}
