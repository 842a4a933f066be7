/*
 * Advances a small state machine kept in the structure that R0 points to. It does this by running
 * a guest routine on the RecompContext registers and guest memory, charging cycle costs as it
 * goes. The state byte at offset 40 picks a step: states 1 and 3 add the word at offset 36 to the
 * word at offset 24 and test the sum against a limit, and state 2 bumps the halfword at offset 42.
 * Every path except the early exit of state 3 reaches the shared tail at Block_4. The tail copies
 * three words into a stack frame, ticks the byte counter at offset 41, may call FUN_020D1034, then
 * calls FUN_020D3FCC and FUN_02068578 and returns 1.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// FUN_020d3fe4 @ 0x020d3fe4
        /// </summary>
        public static void FUN_020D3FE4(RecompContext ctx)
        {
            NoteEntry(0x020D3FE4u);
            // Bit 0 is cleared so the epilogue can compare the popped target with this value
            // whatever its Thumb bit is.
            var return_address = ctx.R14 & ~1u;
            // When a resume is pending, each resume point is offered to TakePendingResume in turn,
            // and a match jumps straight into that block, skipping the prologue and the state
            // dispatch.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D3FFCu)) goto Block_1;
                if (TakePendingResume(0x020D4016u)) goto Block_2;
                if (TakePendingResume(0x020D4022u)) goto Block_3;
                if (TakePendingResume(0x020D4034u)) goto Block_4;
                if (TakePendingResume(0x020D4066u)) goto Block_5;
                if (TakePendingResume(0x020D4076u)) goto Block_6;
                if (TakePendingResume(0x020D407Cu)) goto Block_7;
                if (TakePendingResume(0x020D4098u)) goto Block_8;
                if (TakePendingResume(0x020D40A4u)) goto Block_9;
                if (TakePendingResume(0x020D40B0u)) goto Block_10;
            }

            Cycles += FetchCycles(address: 0x020D3FE0u, 7, true);
            NoteBlock(ctx, 0x020D3FE4u);
            // Pending scheduler events are handled before the body once the cycle count reaches
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D3FE4u);
            var start_sp = ctx.R13;
            // Pushes R3 to R6 and LR as five words below the incoming stack pointer, with R3 at
            // the lowest address; the LR slot is what the epilogue later pops as its return
            // target.
            var sp = start_sp - 0x14u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R14);
            Cycles -= SequentialSaving(address: sp, count: 5, true);
            ctx.R13 = start_sp - 0x14;
            // Below the 20-byte save area, 12 more bytes are reserved as a three-word local frame
            // at R13; the epilogue releases them before the pops.
            ctx.R13 -= 12;
            // R5 holds the structure pointer for the whole routine, because R0 is reused for loads
            // and call results.
            ctx.R5 = ctx.R0;
            ctx.R0 += 40u;
            // The state byte at offset 40 picks the step: 1, 2 and 3 each have a block, and any
            // other value, including 0, goes straight to the shared tail.
            ctx.R0 = Memory.Read8(ctx.R0);
            var cmp = ctx.R0 - 1u;
            ctx.Z = cmp == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D3FFCu, true);
                goto Block_1;
            }
            Cycles += FetchCycles(address: 0x020D3FE0u, 2, true);
            var cmp1 = ctx.R0 - 2u;
            ctx.Z = cmp1 == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D4016u, true);
                goto Block_2;
            }
            Cycles += FetchCycles(address: 0x020D3FE0u, 2, true);
            var cmp2 = ctx.R0 - 3u;
            ctx.Z = cmp2 == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D4022u, true);
                goto Block_3;
            }
            Cycles += FetchCycles(address: 0x020D3FE0u, 1, true);
            Cycles += JumpCycles(0x020D4034u, true);
            goto Block_4;
            Block_1:;
            Cycles += FetchCycles(address: 0x020D3FE0u, 2, true) + FetchCycles(address: 0x020D4000u, 6, true);
            ctx.R1 = Word(ctx.R5 + 24);
            ctx.R0 = Word(ctx.R5 + 36);
            ctx.R1 += ctx.R0;
            ctx.R0 = 2u;
            // 2 << 18 gives the limit 0x80000.
            ctx.R0 <<= 18;
            Memory.Write32(ctx.R5 + 24, ctx.R1);
            var a = ctx.R1;
            var b = ctx.R0;
            var result = a - b;
            ctx.N = (int)result < 0;
            ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
            // N == V is the signed greater-or-equal outcome of the compare. A sum at or above
            // 0x80000 skips the state change. A lower sum, for example 0x70000 + 0x8000 = 0x78000,
            // sets the state byte to 2.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020D4034u, true);
                goto Block_4;
            }
            Cycles += FetchCycles(address: 0x020D4000u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 2u;
            ctx.R0 += 40u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Cycles += JumpCycles(0x020D4034u, true);
            goto Block_4;
            Block_2:;
            Cycles += FetchCycles(address: 0x020D4000u, 5, true) + FetchCycles(address: 0x020D4020u, 1, true);
            // Adds 0x100 to the halfword at offset 42; the 16-bit store drops any carry, so 0xFF80
            // becomes 0x0080.
            ctx.R1 = Halfword(ctx.R5 + 42);
            ctx.R0 = 1u;
            ctx.R0 <<= 8;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R5 + 42, (ushort)ctx.R0);
            Cycles += JumpCycles(0x020D4034u, true);
            goto Block_4;
            Block_3:;
            Cycles += FetchCycles(address: 0x020D4020u, 7, true);
            ctx.R1 = Word(ctx.R5 + 24);
            ctx.R0 = Word(ctx.R5 + 36);
            ctx.R1 += ctx.R0;
            Cycles += ReadWordCycles(0x020D40B4u);
            // 0xFFFC0000 is -0x40000 as a signed word, so this is a signed comparison against a
            // negative limit.
            ctx.R0 = 0xFFFC0000u;
            Memory.Write32(ctx.R5 + 24, ctx.R1);
            var a1 = ctx.R1;
            var b1 = ctx.R0;
            var result1 = a1 - b1;
            ctx.N = (int)result1 < 0;
            ctx.C = a1 >= b1;
            ctx.V = ((a1 ^ b1) & (a1 ^ result1)) >> 31 != 0;
            // Sums at or above -0x40000 go on to the tail. Lower sums, for example -0x30000 +
            // -0x20000 = -0x50000, return 0 at once, with no frame copy, counter update or calls.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020D4034u, true);
                goto Block_4;
            }
            Cycles += FetchCycles(address: 0x020D4020u, 2, true);
            var zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R0 = zero;
            Cycles += JumpCycles(0x020D40B0u, true);
            goto Block_10;
            Block_4:;
            Cycles += 1u + FetchCycles(address: 0x020D4020u, 6, true) + FetchCycles(address: 0x020D4040u, 15, true);
            // Copies the three words at offsets 24, 28 and 32 into the local frame, so the
            // adjustments below change the copy and not the structure.
            ctx.R3 = ctx.R5;
            ctx.R3 += 24u;
            var r3 = ctx.R3;
            var address = r3;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4);
            Cycles -= SequentialSaving(address, 2, false);
            ctx.R3 = r3 + 8;
            ctx.R2 = ctx.R13;
            var r2 = ctx.R2;
            var address1 = r2;
            Memory.Write32(address1, ctx.R0);
            Memory.Write32(address1 + 4, ctx.R1);
            Cycles -= SequentialSaving(address1, 2, true);
            ctx.R2 = r2 + 8;
            ctx.R0 = Word(ctx.R3);
            ctx.R1 = ctx.R5;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R1 += 41u;
            ctx.R0 = ctx.R5;
            // R0 keeps the counter value from before the increment, so the comparison below tests
            // the old value; the 8-bit store wraps 255 to 0.
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R0 += 41u;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R2 = ctx.R1 + 1u;
            ctx.R1 = ctx.R5;
            ctx.R1 += 41u;
            // R6 holds the zero used to reset the counter, and R4 is a flag that starts cleared.
            ctx.R6 = 0u;
            ctx.R4 = 0u;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            var a2 = ctx.R0;
            var b3 = 60u;
            var result2 = a2 - b3;
            ctx.Z = result2 == 0u;
            ctx.C = a2 >= b3;
            ctx.V = ((a2 ^ b3) & (a2 ^ result2)) >> 31 != 0;
            // Unsigned lower-or-same test: counters up to 60 skip the FUN_020D1034 call, and 61 or
            // more make it.
            if (!ctx.C || ctx.Z)
            {
                Cycles += JumpCycles(0x020D4076u, true);
                goto Block_6;
            }
            Cycles += FetchCycles(address: 0x020D4040u, 1, true) + FetchCycles(address: 0x020D4060u, 3, true);
            Cycles += ReadWordCycles(0x020D40B8u);
            ctx.R0 = 0x0212151Cu;
            var imm = 10u;
            ctx.N = (int)imm < 0;
            ctx.Z = imm == 0u;
            // FUN_020D1034 receives the address in R0 and 10 in R1, and its result comes back in
            // R0.
            ctx.R1 = imm;
            Cycles += JumpCycles(0x020D1034u, true);
            ctx.R14 = 0x020D4067u;
            PushActiveCall(0x020D4066u);
            Funcs.FUN_020D1034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4066u)) return;
            Block_5:;
            Cycles += FetchCycles(address: 0x020D4060u, 2, true);
            var a3 = ctx.R0;
            var b4 = 6u;
            ctx.C = a3 >= b4;
            // A result of 6 or more leaves R4 at 0 and the counter untouched.
            if (ctx.C)
            {
                Cycles += JumpCycles(0x020D4076u, true);
                goto Block_6;
            }
            Cycles += FetchCycles(address: 0x020D4060u, 3, true);
            // Below 6, R4 becomes 1 whatever the parity. An odd result such as 3 also resets the
            // counter at offset 41 to 0, while an even one such as 4 does not.
            ctx.R4 = 1u;
            var result3 = ctx.R0 & ctx.R4;
            ctx.Z = result3 == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D4076u, true);
                goto Block_6;
            }
            Cycles += FetchCycles(address: 0x020D4060u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 41u;
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            Block_6:;
            Cycles += FetchCycles(address: 0x020D4060u, 3, true);
            // Adding 0 only sets the flags; R0 is just R5, passed to FUN_020D3FCC as the structure
            // pointer.
            var r50 = ctx.R5;
            var imm1 = 0u;
            var result4 = r50 + imm1;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0u;
            ctx.C = result4 < r50;
            ctx.V = (~(r50 ^ imm1) & (r50 ^ result4)) >> 31 != 0;
            ctx.R0 = result4;
            Cycles += JumpCycles(0x020D3FCCu, true);
            ctx.R14 = 0x020D407Du;
            PushActiveCall(0x020D407Cu);
            Funcs.FUN_020D3FCC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D407Cu)) return;
            Block_7:;
            Cycles += FetchCycles(address: 0x020D4060u, 2, true) + FetchCycles(address: 0x020D4080u, 8, true);
            // Adds the FUN_020D3FCC result in R0 to the first frame word.
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 86u;
            ctx.R1 = Word(ctx.R13 + 4);
            // 86 << 14 is 0x158000, subtracted from the second frame word.
            ctx.R0 <<= 14;
            ctx.R1 -= ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            var r41 = ctx.R4;
            var imm2 = 0u;
            var result5 = r41 - imm2;
            ctx.Z = result5 == 0u;
            ctx.V = (~(r41 ^ imm2) & (r41 ^ result5)) >> 31 != 0;
            // When R4 was set, a further 1 << 12 = 0x1000 comes off the second word, for a total
            // of 0x159000.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D4098u, true);
                goto Block_8;
            }
            Cycles += FetchCycles(address: 0x020D4080u, 4, true);
            ctx.R0 = 1u;
            ctx.R0 <<= 12;
            var r11 = ctx.R1;
            var b5 = ctx.R0;
            var result6 = r11 - b5;
            ctx.V = ((r11 ^ b5) & (r11 ^ result6)) >> 31 != 0;
            ctx.R0 = result6;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Block_8:;
            Cycles += FetchCycles(address: 0x020D4080u, 4, true) + FetchCycles(address: 0x020D40A0u, 2, true);
            // The third frame word is overwritten with 90 << 12 = 0x5A000, and the frame's address
            // is passed to FUN_02068578 in R0.
            ctx.R0 = 90u;
            var shifted = ctx.R0 << 12;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 1048576) >> 20 != 0;
            ctx.R0 = shifted;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R13;
            Cycles += JumpCycles(0x02068578u, true);
            ctx.R14 = 0x020D40A5u;
            PushActiveCall(0x020D40A4u);
            Funcs.FUN_02068578(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D40A4u)) return;
            Block_9:;
            Cycles += FetchCycles(address: 0x020D40A0u, 6, true);
            // After that call, 30 << 12 = 0x1E000 is added to the first frame word, and R0 = 1
            // becomes the return value.
            ctx.R0 = 30u;
            ctx.R1 = Word(ctx.R13);
            ctx.R0 <<= 12;
            var a5 = ctx.R1;
            var b6 = ctx.R0;
            var result7 = a5 + b6;
            ctx.C = result7 < a5;
            ctx.V = (~(a5 ^ b6) & (a5 ^ result7)) >> 31 != 0;
            ctx.R0 = result7;
            Memory.Write32(ctx.R13, ctx.R0);
            var imm3 = 1u;
            ctx.N = (int)imm3 < 0;
            ctx.Z = imm3 == 0u;
            ctx.R0 = imm3;
            Block_10:;
            Cycles += 1u + FetchCycles(address: 0x020D40A0u, 2, true);
            // Drops the 12-byte frame, then pops R3 to R6 and the saved LR slot as the return
            // target, which restores the caller's stack pointer.
            ctx.R13 = ctx.R13 + 12;
            var r13 = ctx.R13;
            var address2 = r13;
            ctx.R3 = Memory.Read32(address2);
            ctx.R4 = Memory.Read32(address2 + 4);
            ctx.R5 = Memory.Read32(address2 + 8);
            ctx.R6 = Memory.Read32(address2 + 12);
            var target_raw = Memory.Read32(address2 + 16);
            Cycles -= SequentialSaving(address2, 5, false);
            ctx.R13 = r13 + 20;
            Cycles += JumpCycles(target_raw, (target_raw & 1) != 0);
            // If the popped target differs from the entry LR, listed block starts in this routine
            // are jumped to directly, and other addresses go through IndirectJump and TailJump.
            if ((target_raw & ~1u) != return_address)
            {
                switch (target_raw & ~1u)
                {
                    case 0x020D3FFCu: goto Block_1;
                    case 0x020D4016u: goto Block_2;
                    case 0x020D4022u: goto Block_3;
                    case 0x020D4034u: goto Block_4;
                    case 0x020D4076u: goto Block_6;
                    case 0x020D4098u: goto Block_8;
                    case 0x020D40B0u: goto Block_10;
                }
                // Unsigned range test: 0x020D3FE6 + 214 = 0x020D40BC, so a target inside this
                // routine's span that is not a listed block throws. Addresses below the span wrap
                // to large values and fall through to the indirect jump.
                if ((target_raw & ~1u) - 0x020D3FE6u < 214u)
                    throw JumpError(nameof(FUN_020D3FE4), 0x020D40B2u, target_raw);
                var return_address_ = ctx.R14;
                IndirectJump(ctx, target_raw);
                TailJump(ctx, return_address_, return_address);
            }
            // The CPSR Thumb bit (0x20) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_raw & 1u) << 5), 0xFF);
        }
    }
}
