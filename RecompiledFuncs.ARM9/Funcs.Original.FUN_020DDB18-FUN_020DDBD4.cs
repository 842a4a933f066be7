/*
 * Six methods each run one fixed Thumb routine on the shared RecompContext registers, using
 * Read32/Write32 for emulated memory and adding each step's cost to the shared Cycles counter.
 * Four of them have the same shape: save R4 and LR, load a fixed address into R4, call one routine
 * with it in R0, then call FUN_0201AA80 with R0 = R4 and two more literals in R1 and R2.
 * FUN_020DDB44 instead calls FUN_0201ABF0 twice with four register arguments and a zero word at
 * the stack top. FUN_020DDBBC sets three arguments and branches through R3 without saving
 * anything. Every method services due events at entry and ends by comparing its return target with
 * the caller's R14 before it updates the Thumb bit in CPSR.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4 and LR and calls FUN_020B4AC0 with one fixed address. It then calls
        /// FUN_020B4AF4 and FUN_0201AA80 with a second fixed address in R0. R4 holds that second
        /// address across both calls, so both callees must leave R4 intact. R0 from FUN_0201AA80 is
        /// passed back unchanged, since nothing after that call writes R0.
        /// </summary>
        public static void FUN_020DDB18(RecompContext ctx)
        {
            #region Function Body 0x020DDB18
            NoteEntry(0x20DDB18);
            // Despite its name, this holds the caller's return address with bit 0 cleared; for
            // example, R14 = 0x2012345 gives 0x2012344. The final pop compares the popped address
            // against it to tell a plain return from any other jump.
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            // When a resume is pending, each TakePendingResume test names the return address of
            // one call below. A match jumps straight past that call and skips the block entry and
            // the stack push. A new call site needs its own test and label here.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20DDB20)) goto ___l_020DDB20;
                if (TakePendingResume(0x20DDB28)) goto ___l_020DDB28;
                if (TakePendingResume(0x20DDB32)) goto ___l_020DDB32;
            }
            // Block 0x020DDB18 (self cycles 4)
            Cycles += FetchCycles(0x20DDB00, 4, true);
            NoteBlock(ctx, 0x20DDB18);
            // Scheduled events are serviced before the block's first memory access, once the
            // running cycle count has reached NextEvent.
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDB18); }
            // push {r4, lr}: the lower register goes to the lower address, so R4 is at SP-8 and LR
            // at SP-4. SP drops by 8 only after both writes. The pop at the end reads the two
            // words back in the same order. SequentialSaving takes cycles back for the two-word
            // run.
            uint R13_PRE_DECREMENT_0 = ctx.R13;
            uint R13_PUSH_ADDRESS_0 = R13_PRE_DECREMENT_0 - 8;
            Write32(R13_PUSH_ADDRESS_0, ctx.R4);
            Write32(R13_PUSH_ADDRESS_0 + 4, ctx.R14);
            Cycles -= SequentialSaving(R13_PUSH_ADDRESS_0, 2, true);
            ctx.R13 = R13_PRE_DECREMENT_0 - 8;
            // 0x020DDB1A: ldr r0, [pc, #0x18]; [0x020DDB34] -> 0x021A8048
            Cycles += ReadWordCycles(0x20DDB34);
            // Only the cycle cost of the literal read is charged. The value itself is a constant
            // rather than a Read32 result, so later writes to that word do not change it.
            ctx.R0 = 35291208;
            // 0x020DDB1C: bl FUN_020b4ac0
            Cycles += JumpCycles(0x20B4AC0, true);
            // LR gets the return address 0x20DDB20 with bit 0 set (0x20DDB21), so a return through
            // it stays in Thumb state. PushActiveCall and TryResumeAt use the even address.
            ctx.R14 = 0x20DDB21;
            PushActiveCall(0x20DDB20);
            Funcs.FUN_020B4AC0(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept 0x20DDB20, the method
            // returns at once. Its pushed words stay on the emulated stack and R13 stays lowered.
            // Otherwise control falls through to the label, which is also where the entry resume
            // check jumps.
            if (IsUnwinding && !TryResumeAt(0x20DDB20)) { return; }
            ___l_020DDB20:;
            // Execution reaches this charge both after a normal return and after a resume, because
            // the resume goto lands on the label just above.
            Cycles += FetchCycles(0x20DDB20, 4, true);
            // 0x020DDB20: ldr r4, [pc, #0x14]; [0x020DDB38] -> 0x021A802C
            Cycles += ReadWordCycles(0x20DDB38);
            ctx.R4 = 35291180;
            // 0x020DDB22: adds r0, r4, #0
            {
                // adds r0, r4, #0 acts as a move that sets flags. With OP2 and CARRY both 0 the
                // carry test can never hold, and RESULT ^ R0 is 0, so C and V always end false. N
                // and Z follow the copied value; for R4 = 0x021A802C, R0 gets the same value with
                // N and Z both false.
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDB24: bl FUN_020b4af4
            Cycles += JumpCycles(0x20B4AF4, true);
            ctx.R14 = 0x20DDB29;
            PushActiveCall(0x20DDB28);
            Funcs.FUN_020B4AF4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB28)) { return; }
            ___l_020DDB28:;
            Cycles += FetchCycles(0x20DDB20, 5, true);
            // 0x020DDB28: ldr r1, [pc, #0x10]; [0x020DDB3C] -> 0x020B4A39
            Cycles += ReadWordCycles(0x20DDB3C);
            // R0, R1 and R2 form the three arguments for FUN_0201AA80. R4 still carries the
            // address loaded before FUN_020B4AF4, so this relies on that callee preserving R4.
            ctx.R1 = 34294329;
            // 0x020DDB2A: ldr r2, [pc, #0x14]; [0x020DDB40] -> 0x021A8020
            Cycles += ReadWordCycles(0x20DDB40);
            ctx.R2 = 35291168;
            // 0x020DDB2C: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDB2E: bl FUN_0201aa80
            Cycles += JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DDB33;
            PushActiveCall(0x20DDB32);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB32)) { return; }
            ___l_020DDB32:;
            // 0x020DDB32: pop {r4, pc}
            Cycles += 1 + FetchCycles(0x20DDB20, 1, true);
            // pop {r4, pc}: R4 is restored from the slot written at entry, and the return address
            // comes from the next word. Nothing is jumped to yet; the address is only checked
            // below.
            uint R13_POP_ADDRESS_0 = ctx.R13;
            ctx.R4 = Read32(R13_POP_ADDRESS_0);
            uint R15_POP_32_1 = Read32(R13_POP_ADDRESS_0 + 4);
            Cycles -= SequentialSaving(R13_POP_ADDRESS_0, 2, false);
            ctx.R13 = R13_POP_ADDRESS_0 + 8;
            // The jump cost depends on whether bit 0 of the popped word selects Thumb state.
            Cycles += JumpCycles(R15_POP_32_1, (R15_POP_32_1 & 0x1) == 0x1);
            // A popped address equal to the entry R14, ignoring bit 0, is an ordinary return and
            // falls through to the CPSR update. For example, with an entry R14 of 0x20DDC01 and a
            // popped 0x20DDC01, both mask to 0x20DDC00 and no jump is made.
            if ((R15_POP_32_1 & ~(uint)1) != ______THUMB_BIT)
            {
                // Targets inside this method's own span, from 0x20DDB1A up to 0x20DDB44, cannot be
                // entered mid-body, so they raise JumpError with the pop's address. For example, a
                // popped 0x20DDB21 masks to 0x20DDB20, lies in range, and throws.
                if ((R15_POP_32_1 & ~(uint)1) >= 0x20DDB1A && (R15_POP_32_1 & ~(uint)1) < 0x20DDB44)
                {
                    throw JumpError("FUN_020DDB18", 0x20DDB32, R15_POP_32_1);
                }
                // Any other target is dispatched through IndirectJump. R14 is read before that
                // call, so TailJump gets the value it held at the pop, together with the entry
                // return address.
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, R15_POP_32_1);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            // Bit 5 (0x20) of CPSR is the Thumb state bit. It is cleared and then set again from
            // bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (R15_POP_32_1 & 1) << 5, 0xFF);
            #endregion
        }

        /// <summary>
        /// Saves R3, R4, R5 and LR, then calls FUN_0201ABF0 twice. Both calls get R1 = 28, R2 = 64,
        /// R3 = the same fixed value, and a zero word at the stack top as a fifth argument; only R0
        /// differs. The second call reuses R4 and R5 from before the first, so FUN_0201ABF0 must
        /// keep them.
        /// </summary>
        public static void FUN_020DDB44(RecompContext ctx)
        {
            #region Function Body 0x020DDB44
            NoteEntry(0x20DDB44);
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20DDB58)) goto ___l_020DDB58;
                if (TakePendingResume(0x20DDB66)) goto ___l_020DDB66;
            }
            // Block 0x020DDB44 (self cycles 10)
            Cycles += FetchCycles(0x20DDB40, 10, true);
            NoteBlock(ctx, 0x20DDB44);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDB44); }
            // Four words are pushed, from R3 at SP-16 up to LR at SP-4. The R3 slot at the new SP
            // is the one the stores before each call overwrite.
            uint R13_PRE_DECREMENT_0 = ctx.R13;
            uint R13_PUSH_ADDRESS_0 = R13_PRE_DECREMENT_0 - 16;
            Write32(R13_PUSH_ADDRESS_0, ctx.R3);
            Write32(R13_PUSH_ADDRESS_0 + 4, ctx.R4);
            Write32(R13_PUSH_ADDRESS_0 + 8, ctx.R5);
            Write32(R13_PUSH_ADDRESS_0 + 12, ctx.R14);
            Cycles -= SequentialSaving(R13_PUSH_ADDRESS_0, 4, true);
            ctx.R13 = R13_PRE_DECREMENT_0 - 16;
            // 0x020DDB46: ldr r4, [pc, #0x20]; [0x020DDB68] -> 0x020BB8CD
            Cycles += ReadWordCycles(0x20DDB68);
            ctx.R4 = 34322637;
            // 0x020DDB48: ldr r0, [pc, #0x20]; [0x020DDB6C] -> 0x021A8D00
            Cycles += ReadWordCycles(0x20DDB6C);
            ctx.R0 = 35294464;
            // 0x020DDB4A: movs r5, #0
            ctx.R5 = (uint)0;
            // 0x020DDB4C: movs r1, #0x1c
            ctx.R1 = unchecked((uint)28);
            // 0x020DDB4E: movs r2, #0x40
            ctx.R2 = unchecked((uint)64);
            // 0x020DDB50: adds r3, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R3 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R3 < 0;
                ctx.Z = ctx.R3 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R3) & (__OP2 ^ ctx.R3)) < 0;
            }
            // 0x020DDB52: str r5, [sp]
            Write32(ctx.R13, ctx.R5);
            // 0x020DDB54: bl FUN_0201abf0
            Cycles += JumpCycles(0x201ABF0, true);
            ctx.R14 = 0x20DDB59;
            PushActiveCall(0x20DDB58);
            Funcs.FUN_0201ABF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB58)) { return; }
            ___l_020DDB58:;
            // Two fetch regions are charged. Four halfwords, 0x20DDB58 to 0x20DDB5E, lie below
            // 0x20DDB60, and three lie from 0x20DDB60 upward; the last two of those are the halves
            // of the bl.
            Cycles += FetchCycles(0x20DDB40, 4, true) + FetchCycles(0x20DDB60, 3, true);
            // 0x020DDB58: ldr r0, [pc, #0x14]; [0x020DDB70] -> 0x021A9400
            Cycles += ReadWordCycles(0x20DDB70);
            // For the second call only R0 changes. R1, R2 and R3 are set again because R0 to R3
            // are not kept across a call, while R4 and R5 are.
            ctx.R0 = 35296256;
            // 0x020DDB5A: movs r1, #0x1c
            ctx.R1 = unchecked((uint)28);
            // 0x020DDB5C: movs r2, #0x40
            ctx.R2 = unchecked((uint)64);
            // 0x020DDB5E: adds r3, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R3 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R3 < 0;
                ctx.Z = ctx.R3 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R3) & (__OP2 ^ ctx.R3)) < 0;
            }
            // 0x020DDB60: str r5, [sp]
            Write32(ctx.R13, ctx.R5);
            // 0x020DDB62: bl FUN_0201abf0
            Cycles += JumpCycles(0x201ABF0, true);
            ctx.R14 = 0x20DDB67;
            PushActiveCall(0x20DDB66);
            Funcs.FUN_0201ABF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB66)) { return; }
            ___l_020DDB66:;
            // 0x020DDB66: pop {r3, r4, r5, pc}
            Cycles += 1 + FetchCycles(0x20DDB60, 1, true);
            // pop {r3, r4, r5, pc}: the slots are read in push order from the current SP, and SP
            // rises by 16. The return address is the fourth word.
            uint R13_POP_ADDRESS_0 = ctx.R13;
            ctx.R3 = Read32(R13_POP_ADDRESS_0);
            ctx.R4 = Read32(R13_POP_ADDRESS_0 + 4);
            ctx.R5 = Read32(R13_POP_ADDRESS_0 + 8);
            uint R15_POP_32_1 = Read32(R13_POP_ADDRESS_0 + 12);
            Cycles -= SequentialSaving(R13_POP_ADDRESS_0, 4, false);
            ctx.R13 = R13_POP_ADDRESS_0 + 16;
            Cycles += JumpCycles(R15_POP_32_1, (R15_POP_32_1 & 0x1) == 0x1);
            if ((R15_POP_32_1 & ~(uint)1) != ______THUMB_BIT)
            {
                // The span checked here runs from 0x20DDB46 up to 0x20DDB74, which also covers the
                // literal words at 0x20DDB68 to 0x20DDB73.
                if ((R15_POP_32_1 & ~(uint)1) >= 0x20DDB46 && (R15_POP_32_1 & ~(uint)1) < 0x20DDB74)
                {
                    throw JumpError("FUN_020DDB44", 0x20DDB66, R15_POP_32_1);
                }
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, R15_POP_32_1);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (R15_POP_32_1 & 1) << 5, 0xFF);
            #endregion
        }

        /// <summary>
        /// Saves R4 and LR and calls FUN_020BC53C with a fixed address in R0. It then calls
        /// FUN_0201AA80 with R0 = that same address, kept in R4, and two literals in R1 and R2.
        /// </summary>
        public static void FUN_020DDB74(RecompContext ctx)
        {
            #region Function Body 0x020DDB74
            NoteEntry(0x20DDB74);
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20DDB7E)) goto ___l_020DDB7E;
                if (TakePendingResume(0x20DDB88)) goto ___l_020DDB88;
            }
            // Block 0x020DDB74 (self cycles 5)
            Cycles += FetchCycles(0x20DDB60, 5, true);
            NoteBlock(ctx, 0x20DDB74);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDB74); }
            uint R13_PRE_DECREMENT_0 = ctx.R13;
            uint R13_PUSH_ADDRESS_0 = R13_PRE_DECREMENT_0 - 8;
            Write32(R13_PUSH_ADDRESS_0, ctx.R4);
            Write32(R13_PUSH_ADDRESS_0 + 4, ctx.R14);
            Cycles -= SequentialSaving(R13_PUSH_ADDRESS_0, 2, true);
            ctx.R13 = R13_PRE_DECREMENT_0 - 8;
            // 0x020DDB76: ldr r4, [pc, #0x14]; [0x020DDB8C] -> 0x021A9B20
            Cycles += ReadWordCycles(0x20DDB8C);
            // R4 is loaded before the first call and read again after it, so the value stays valid
            // only if FUN_020BC53C restores R4.
            ctx.R4 = 35298080;
            // 0x020DDB78: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDB7A: bl FUN_020bc53c
            Cycles += JumpCycles(0x20BC53C, true);
            ctx.R14 = 0x20DDB7F;
            PushActiveCall(0x20DDB7E);
            Funcs.FUN_020BC53C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB7E)) { return; }
            ___l_020DDB7E:;
            // A resume and a normal return both land above this charge, so the cost after the call
            // is counted once either way.
            Cycles += FetchCycles(0x20DDB60, 1, true) + FetchCycles(0x20DDB80, 4, true);
            // 0x020DDB7E: ldr r1, [pc, #0x10]; [0x020DDB90] -> 0x020BC549
            Cycles += ReadWordCycles(0x20DDB90);
            ctx.R1 = 34325833;
            // 0x020DDB80: ldr r2, [pc, #0x10]; [0x020DDB94] -> 0x021A9B14
            Cycles += ReadWordCycles(0x20DDB94);
            ctx.R2 = 35298068;
            // 0x020DDB82: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDB84: bl FUN_0201aa80
            Cycles += JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DDB89;
            PushActiveCall(0x20DDB88);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDB88)) { return; }
            ___l_020DDB88:;
            // 0x020DDB88: pop {r4, pc}
            Cycles += 1 + FetchCycles(0x20DDB80, 1, true);
            // Restores R4 for the caller. R0 carries FUN_0201AA80's result back, since nothing
            // after that call writes R0.
            uint R13_POP_ADDRESS_0 = ctx.R13;
            ctx.R4 = Read32(R13_POP_ADDRESS_0);
            uint R15_POP_32_1 = Read32(R13_POP_ADDRESS_0 + 4);
            Cycles -= SequentialSaving(R13_POP_ADDRESS_0, 2, false);
            ctx.R13 = R13_POP_ADDRESS_0 + 8;
            Cycles += JumpCycles(R15_POP_32_1, (R15_POP_32_1 & 0x1) == 0x1);
            if ((R15_POP_32_1 & ~(uint)1) != ______THUMB_BIT)
            {
                // The span from 0x20DDB76 to 0x20DDB98 covers the body after the push and the
                // literal words at 0x20DDB8C to 0x20DDB97.
                if ((R15_POP_32_1 & ~(uint)1) >= 0x20DDB76 && (R15_POP_32_1 & ~(uint)1) < 0x20DDB98)
                {
                    throw JumpError("FUN_020DDB74", 0x20DDB88, R15_POP_32_1);
                }
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, R15_POP_32_1);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (R15_POP_32_1 & 1) << 5, 0xFF);
            #endregion
        }

        /// <summary>
        /// Same two-call shape, with FUN_020C9464 as the first callee. Its fixed address sits in R4
        /// across that call and is passed again to FUN_0201AA80.
        /// </summary>
        public static void FUN_020DDB98(RecompContext ctx)
        {
            #region Function Body 0x020DDB98
            NoteEntry(0x20DDB98);
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20DDBA2)) goto ___l_020DDBA2;
                if (TakePendingResume(0x20DDBAC)) goto ___l_020DDBAC;
            }
            // Block 0x020DDB98 (self cycles 4)
            Cycles += FetchCycles(0x20DDB80, 4, true) + FetchCycles(0x20DDBA0, 1, true);
            NoteBlock(ctx, 0x20DDB98);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDB98); }
            uint R13_PRE_DECREMENT_0 = ctx.R13;
            uint R13_PUSH_ADDRESS_0 = R13_PRE_DECREMENT_0 - 8;
            Write32(R13_PUSH_ADDRESS_0, ctx.R4);
            Write32(R13_PUSH_ADDRESS_0 + 4, ctx.R14);
            Cycles -= SequentialSaving(R13_PUSH_ADDRESS_0, 2, true);
            ctx.R13 = R13_PRE_DECREMENT_0 - 8;
            // 0x020DDB9A: ldr r4, [pc, #0x14]; [0x020DDBB0] -> 0x021AB09C
            Cycles += ReadWordCycles(0x20DDBB0);
            ctx.R4 = 35303580;
            // 0x020DDB9C: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDB9E: bl FUN_020c9464
            Cycles += JumpCycles(0x20C9464, true);
            ctx.R14 = 0x20DDBA3;
            PushActiveCall(0x20DDBA2);
            Funcs.FUN_020C9464(ctx);
            PopActiveCall();
            // An unwind not accepted here returns without popping, so R13 stays 8 below its entry
            // value.
            if (IsUnwinding && !TryResumeAt(0x20DDBA2)) { return; }
            ___l_020DDBA2:;
            Cycles += FetchCycles(0x20DDBA0, 5, true);
            // 0x020DDBA2: ldr r1, [pc, #0x10]; [0x020DDBB4] -> 0x020C9479
            Cycles += ReadWordCycles(0x20DDBB4);
            ctx.R1 = 34378873;
            // 0x020DDBA4: ldr r2, [pc, #0x10]; [0x020DDBB8] -> 0x021AB090
            Cycles += ReadWordCycles(0x20DDBB8);
            ctx.R2 = 35303568;
            // 0x020DDBA6: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDBA8: bl FUN_0201aa80
            Cycles += JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DDBAD;
            PushActiveCall(0x20DDBAC);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDBAC)) { return; }
            ___l_020DDBAC:;
            // 0x020DDBAC: pop {r4, pc}
            Cycles += 1 + FetchCycles(0x20DDBA0, 1, true);
            uint R13_POP_ADDRESS_0 = ctx.R13;
            ctx.R4 = Read32(R13_POP_ADDRESS_0);
            uint R15_POP_32_1 = Read32(R13_POP_ADDRESS_0 + 4);
            Cycles -= SequentialSaving(R13_POP_ADDRESS_0, 2, false);
            ctx.R13 = R13_POP_ADDRESS_0 + 8;
            Cycles += JumpCycles(R15_POP_32_1, (R15_POP_32_1 & 0x1) == 0x1);
            if ((R15_POP_32_1 & ~(uint)1) != ______THUMB_BIT)
            {
                // The span from 0x20DDB9A to 0x20DDBBC ends where FUN_020DDBBC begins.
                if ((R15_POP_32_1 & ~(uint)1) >= 0x20DDB9A && (R15_POP_32_1 & ~(uint)1) < 0x20DDBBC)
                {
                    throw JumpError("FUN_020DDB98", 0x20DDBAC, R15_POP_32_1);
                }
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, R15_POP_32_1);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (R15_POP_32_1 & 1) << 5, 0xFF);
            #endregion
        }

        /// <summary>
        /// Sets R0 and R1 to two fixed addresses and R2 to 5 &lt;&lt; 10 = 5120, then branches to
        /// the address in R3. It pushes nothing and leaves LR unchanged, so the routine reached
        /// there returns straight to this method's caller. There are no calls, so no resume labels
        /// are needed.
        /// </summary>
        public static void FUN_020DDBBC(RecompContext ctx)
        {
            #region Function Body 0x020DDBBC
            NoteEntry(0x20DDBBC);
            // This is also compared against the branch target below; a target equal to the
            // caller's return address counts as a plain return.
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            // Block 0x020DDBBC (self cycles 2)
            Cycles += FetchCycles(0x20DDBA0, 2, true) + FetchCycles(0x20DDBC0, 4, true);
            NoteBlock(ctx, 0x20DDBBC);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDBBC); }
            // 0x020DDBBC: movs r2, #5
            ctx.R2 = unchecked((uint)5);
            // 0x020DDBBE: ldr r0, [pc, #0x8]; [0x020DDBC8] -> 0x021AB498
            Cycles += ReadWordCycles(0x20DDBC8);
            ctx.R0 = 35304600;
            // 0x020DDBC0: ldr r1, [pc, #0x8]; [0x020DDBCC] -> 0x021AB4A4
            Cycles += ReadWordCycles(0x20DDBCC);
            ctx.R1 = 35304612;
            // 0x020DDBC2: ldr r3, [pc, #0xc]; [0x020DDBD0] -> 0x020CA0B9
            Cycles += ReadWordCycles(0x20DDBD0);
            ctx.R3 = 34382009;
            // 0x020DDBC4: lsls r2, r2, #0xa
            {
                // lsls r2, r2, #10 with R2 = 5 gives 0x1400 = 5120. C takes the last bit shifted
                // out, which is bit 32 - 10 = 22 of the old value and is 0 here. N and Z both end
                // false.
                uint __VALUE = ctx.R2 << 10;
                ctx.N = (int)__VALUE < 0;
                ctx.Z = __VALUE == 0;
                ctx.C = (ctx.R2 & (1 << 22)) != 0;
                ctx.R2 = __VALUE;
            }
            // 0x020DDBC6: bx r3
            uint BRANCH_PC_0 = ctx.R3;
            // bx r3 jumps to R3's address, and bit 0 of R3 decides whether the jump cost is for
            // Thumb or ARM state.
            Cycles += JumpCycles(BRANCH_PC_0, (BRANCH_PC_0 & 0x1) == 0x1);
            if ((BRANCH_PC_0 & ~(uint)1) != ______THUMB_BIT)
            {
                // The span from 0x20DDBBE to 0x20DDBD4 covers the rest of this method and its
                // three literal words.
                if ((BRANCH_PC_0 & ~(uint)1) >= 0x20DDBBE && (BRANCH_PC_0 & ~(uint)1) < 0x20DDBD4)
                {
                    throw JumpError("FUN_020DDBBC", 0x20DDBC6, BRANCH_PC_0);
                }
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, BRANCH_PC_0);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            // Bit 0 here comes from R14, the caller's return address, rather than from the branch
            // target in R3.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
            #endregion
        }

        /// <summary>
        /// Same two-call shape again. FUN_020D5D20 is called with a fixed address, then
        /// FUN_0201AA80 with that address (kept in R4), a second literal in R1 and a third in R2.
        /// R4 and LR are saved around both calls.
        /// </summary>
        public static void FUN_020DDBD4(RecompContext ctx)
        {
            #region Function Body 0x020DDBD4
            NoteEntry(0x20DDBD4);
            uint ______THUMB_BIT = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20DDBDE)) goto ___l_020DDBDE;
                if (TakePendingResume(0x20DDBE8)) goto ___l_020DDBE8;
            }
            // Block 0x020DDBD4 (self cycles 5)
            Cycles += FetchCycles(0x20DDBC0, 5, true);
            NoteBlock(ctx, 0x20DDBD4);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x20DDBD4); }
            // The entry push uses the same two-word layout that the pop at the end reads, so
            // changing either side needs the other to match.
            uint R13_PRE_DECREMENT_0 = ctx.R13;
            uint R13_PUSH_ADDRESS_0 = R13_PRE_DECREMENT_0 - 8;
            Write32(R13_PUSH_ADDRESS_0, ctx.R4);
            Write32(R13_PUSH_ADDRESS_0 + 4, ctx.R14);
            Cycles -= SequentialSaving(R13_PUSH_ADDRESS_0, 2, true);
            ctx.R13 = R13_PRE_DECREMENT_0 - 8;
            // 0x020DDBD6: ldr r4, [pc, #0x14]; [0x020DDBEC] -> 0x0227AE74
            Cycles += ReadWordCycles(0x20DDBEC);
            ctx.R4 = 36154996;
            // 0x020DDBD8: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDBDA: bl FUN_020d5d20
            Cycles += JumpCycles(0x20D5D20, true);
            ctx.R14 = 0x20DDBDF;
            PushActiveCall(0x20DDBDE);
            Funcs.FUN_020D5D20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DDBDE)) { return; }
            ___l_020DDBDE:;
            // After the first call, fetch cost is split at 0x20DDBE0. One halfword at 0x20DDBDE
            // lies below it, and four lie from 0x20DDBE0 to 0x20DDBE6.
            Cycles += FetchCycles(0x20DDBC0, 1, true) + FetchCycles(0x20DDBE0, 4, true);
            // 0x020DDBDE: ldr r1, [pc, #0x10]; [0x020DDBF0] -> 0x020D5C6D
            Cycles += ReadWordCycles(0x20DDBF0);
            ctx.R1 = 34430061;
            // 0x020DDBE0: ldr r2, [pc, #0x10]; [0x020DDBF4] -> 0x0227AE68
            Cycles += ReadWordCycles(0x20DDBF4);
            ctx.R2 = 36154984;
            // 0x020DDBE2: adds r0, r4, #0
            {
                uint __RESULT = ctx.R4;
                uint __OP2 = unchecked((uint)0);
                uint __CARRY = (uint)(0);
                ctx.R0 = unchecked(__RESULT + __OP2);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = unchecked(__RESULT + __OP2) < __RESULT || unchecked(__RESULT + __OP2 + __CARRY) < __OP2;
                ctx.V = (int)((__RESULT ^ ctx.R0) & (__OP2 ^ ctx.R0)) < 0;
            }
            // 0x020DDBE4: bl FUN_0201aa80
            Cycles += JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DDBE9;
            PushActiveCall(0x20DDBE8);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            // At this last call site, a resume from the entry check lands here, and only the pop
            // and return run.
            if (IsUnwinding && !TryResumeAt(0x20DDBE8)) { return; }
            ___l_020DDBE8:;
            // 0x020DDBE8: pop {r4, pc}
            Cycles += 1 + FetchCycles(0x20DDBE0, 1, true);
            uint R13_POP_ADDRESS_0 = ctx.R13;
            ctx.R4 = Read32(R13_POP_ADDRESS_0);
            uint R15_POP_32_1 = Read32(R13_POP_ADDRESS_0 + 4);
            Cycles -= SequentialSaving(R13_POP_ADDRESS_0, 2, false);
            ctx.R13 = R13_POP_ADDRESS_0 + 8;
            Cycles += JumpCycles(R15_POP_32_1, (R15_POP_32_1 & 0x1) == 0x1);
            if ((R15_POP_32_1 & ~(uint)1) != ______THUMB_BIT)
            {
                // The span from 0x20DDBD6 to 0x20DDBF8 includes the literal words at 0x20DDBEC to
                // 0x20DDBF7.
                if ((R15_POP_32_1 & ~(uint)1) >= 0x20DDBD6 && (R15_POP_32_1 & ~(uint)1) < 0x20DDBF8)
                {
                    throw JumpError("FUN_020DDBD4", 0x20DDBE8, R15_POP_32_1);
                }
                uint R15_HELPER_TMP_0 = ctx.R14;
                IndirectJump(ctx, R15_POP_32_1);
                TailJump(ctx, R15_HELPER_TMP_0, ______THUMB_BIT);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (R15_POP_32_1 & 1) << 5, 0xFF);
            #endregion
        }

    }
}
