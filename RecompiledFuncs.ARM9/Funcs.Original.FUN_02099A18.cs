/*
 * Runs an ARM9 Thumb routine over the guest registers and memory held in ctx, adding cycle costs
 * and handling scheduler events at block starts. It saves R1–R7 and the return address, takes a
 * base pointer from FUN_02056C6C and then polls. Each round reads a word at base+6288, tests one
 * bit of FUN_020D7128's result, and may call FUN_020D703C and compare a byte with 91. A nonzero
 * global word ends it with R0 = 0, and while no 91 has been seen it calls FUN_020249A8 and polls
 * again. After a 91, a nonzero global word still ends it with R0 = 0; otherwise it fills seven
 * 10-byte records from 176-byte source records, may store a value built from a word at a fixed
 * address, calls FUN_020D7070 and returns R0 = 1.
 */
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all state through ctx and hands its result back in ctx.R0; the flags N, Z, C and V
        /// are set alongside the arithmetic as well as written back on exit through CPSR.
        /// </summary>
        public static void FUN_02099A18(RecompContext ctx)
        {
            NoteEntry(34183704u);
            // RET is the caller's return address with the Thumb bit cleared; both exits compare
            // the popped return address with it to tell a plain return from a jump elsewhere.
            uint RET = ctx.R14 & ~1u;
            // When an unwound call is being resumed, each TakePendingResume checks one resume
            // address of this routine and jumps to the matching label, so the prologue and frame
            // setup are not run again.
            if (HasPendingResume)
            {
                if (TakePendingResume(34183710u))
                    goto L0;
                if (TakePendingResume(34183726u))
                    goto L1;
                if (TakePendingResume(34183744u))
                    goto L2;
                if (TakePendingResume(34183752u))
                    goto L3;
                if (TakePendingResume(34183772u))
                    goto L4;
                if (TakePendingResume(34183782u))
                    goto L5;
                if (TakePendingResume(34183794u))
                    goto L6;
                if (TakePendingResume(34183812u))
                    goto L7;
                if (TakePendingResume(34183818u))
                    goto L8;
                if (TakePendingResume(34183870u))
                    goto L9;
                if (TakePendingResume(34183872u))
                    goto L10;
                if (TakePendingResume(34183908u))
                    goto L11;
                if (TakePendingResume(34183910u))
                    goto L12;
                if (TakePendingResume(34183938u))
                    goto L13;
                if (TakePendingResume(34183944u))
                    goto L14;
                if (TakePendingResume(34183954u))
                    goto L15;
                if (TakePendingResume(34183958u))
                    goto L16;
                if (TakePendingResume(34183962u))
                    goto L17;
            }
            // Each block first adds its fetch cycles and, once Cycles has reached NextEvent, runs
            // HandleEvents before the block body.
            Cycles += FetchCycles(34183680u, 3, true);
            NoteBlock(ctx, 34183704u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34183704u);
            uint r13_1 = ctx.R13;
            // Reserves 32 bytes with R1–R7 at sp+0 to sp+24 and R14 at sp+28; the R1 and R2 slots
            // at sp+0 and sp+4 are later reused as locals.
            uint r13_2 = r13_1 - 32u;
            Write32(r13_2, ctx.R1);
            Write32(r13_2+4u, ctx.R2);
            Write32(r13_2+8u, ctx.R3);
            Write32(r13_2+12u, ctx.R4);
            Write32(r13_2+16u, ctx.R5);
            Write32(r13_2+20u, ctx.R6);
            Write32(r13_2+24u, ctx.R7);
            Write32(r13_2+28u, ctx.R14);
            Cycles -= SequentialSaving(r13_2, 8, true);
            ctx.R13 = r13_1 - 32u;
            Cycles += JumpCycles(33909868u, true);
            // The return address is the address after the call plus one, keeping the Thumb bit
            // set; if an unwind is in progress and cannot resume here, this routine returns at
            // once so the unwind goes on upward.
            ctx.R14 = 34183711u;
            PushActiveCall(34183710u);
            Funcs.FUN_02056C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183710u))
                return;
            L0: 
            Cycles += FetchCycles(34183680u, 1, true) + FetchCycles(34183712u, 7, true);
            Cycles += ReadWordCycles(34183968u);
            // R4 keeps FUN_02056C6C's result as the base for every later offset; FUN_0200E480 gets
            // R0 = R4 + 6296, R1 = 0 and R2 = 200, and R6, zeroed here, is the flag set when a 91
            // byte is found.
            ctx.R5 = 6296u;
            ctx.R4 = ctx.R0;
            uint r4_0 = ctx.R4;
            uint r5_0 = ctx.R5;
            uint r0_0 = r4_0+r5_0;
            ctx.C = r0_0<r4_0;
            ctx.V = (int)(((r4_0^r0_0)&(r5_0^r0_0)))<0;
            ctx.R0 = r0_0;
            ctx.R1 = 0u;
            ctx.R2 = 200u;
            uint r6_0 = 0u;
            ctx.N = (int)r6_0<0;
            ctx.Z = r6_0==0u;
            ctx.R6 = r6_0;
            Cycles += JumpCycles(33612928u, true);
            ctx.R14 = 34183727u;
            PushActiveCall(34183726u);
            Funcs.FUN_0200E480(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183726u))
                return;
            L1: 
            Cycles += FetchCycles(34183712u, 9, true);
            // Both slots end up holding 6296 + 200 = 6496, the first store of 6296 being
            // overwritten at once; sp+0 later gives the offset for the R2 argument and sp+4 the
            // offset of the checked byte.
            ctx.R0 = ctx.R5;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0+200u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            Write32(ctx.R13+4u, ctx.R0);
            ctx.R0 = ctx.R0+200u;
            Write32(ctx.R13+4u, ctx.R0);
            uint r5_3 = ctx.R5;
            uint const4 = 8u;
            // R5 becomes 6296 - 8 = 6288, the offset of the word read at the top of each polling
            // round.
            uint r5_4 = r5_3-const4;
            ctx.N = (int)r5_4<0;
            ctx.Z = r5_4==0u;
            ctx.C = r5_3>=const4;
            ctx.V = (int)(((r5_3^const4)&(r5_3^r5_4)))<0;
            ctx.R5 = r5_4;
            // Head of the polling loop; the branch after FUN_020249A8 comes back here.
            L2: 
            Cycles += FetchCycles(34183744u, 4, true);
            NoteBlock(ctx, 34183744u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34183744u);
            Cycles += ReadWordCycles(34183972u);
            ctx.R0 = 36154996u;
            // R7 is the word at R4 + 6288, and R0 is set to a fixed address for FUN_020D7128,
            // whose returned R0 is tested next.
            ctx.R7 = Word(ctx.R4+ctx.R5);
            Cycles += JumpCycles(34435368u, true);
            ctx.R14 = 34183753u;
            PushActiveCall(34183752u);
            Funcs.FUN_020D7128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183752u))
                return;
            L3: 
            Cycles += 1 + FetchCycles(34183744u, 4, true);
            ctx.R1 = 1u;
            // Only the low byte of R7 is the shift amount, so R7 = 3 gives mask 8 and tests bit 3
            // of the returned R0; a clear bit skips straight to the global-word check at L5.
            ctx.R1 = Shifter.LSL(ctx.R1, (ctx.R7&255u));
            uint r0_5 = ctx.R0&ctx.R1;
            ctx.Z = r0_5==0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34183782u, true);
                goto L5;
            }
            Cycles += FetchCycles(34183744u, 6, true);
            ctx.R2 = Word(ctx.R13);
            Cycles += ReadWordCycles(34183972u);
            ctx.R0 = 36154996u;
            // FUN_020D703C gets R0 at the same fixed address, R1 = R7 + 1 and R2 = R4 + 6496.
            ctx.R1 = ctx.R7+1u;
            uint r4_4 = ctx.R4;
            uint r2_3 = ctx.R2;
            uint r4_5 = r4_4+r2_3;
            ctx.N = (int)r4_5<0;
            ctx.Z = r4_5==0u;
            ctx.C = r4_5<r4_4;
            ctx.V = (int)(((r4_4^r4_5)&(r2_3^r4_5)))<0;
            ctx.R2 = r4_5;
            Cycles += JumpCycles(34435132u, true);
            ctx.R14 = 34183773u;
            PushActiveCall(34183772u);
            Funcs.FUN_020D703C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183772u))
                return;
            L4: 
            Cycles += FetchCycles(34183744u, 2, true) + FetchCycles(34183776u, 2, true);
            ctx.R0 = Word(ctx.R13+4u);
            // The byte at R4 + 6496 is read sign-extended and compared with 91; only an exact
            // match sets R6 to 1.
            ctx.R0 = (uint)((sbyte)Read8(ctx.R4+ctx.R0));
            uint r0_8 = ctx.R0-91u;
            ctx.Z = r0_8==0u;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34183782u, true);
                goto L5;
            }
            Cycles += FetchCycles(34183776u, 1, true);
            ctx.R6 = 1u;
            L5: 
            Cycles += FetchCycles(34183776u, 4, true);
            Cycles += ReadWordCycles(34183976u);
            ctx.R0 = 34809096u;
            // A zero word at this fixed address continues to L6, while any nonzero value ends the
            // routine here with R0 = 0.
            ctx.R0 = Word(ctx.R0);
            uint r0_11 = ctx.R0;
            uint const5 = 0u;
            uint r0_12 = r0_11-const5;
            ctx.Z = r0_12==0u;
            ctx.C = r0_11>=const5;
            ctx.V = (int)(((r0_11^const5)&(r0_11^r0_12)))<0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34183794u, true);
                goto L6;
            }
            Cycles += 1 + FetchCycles(34183776u, 2, true);
            uint r0_16 = 0u;
            ctx.N = (int)r0_16<0;
            ctx.Z = r0_16==0u;
            ctx.R0 = r0_16;
            uint r13_9 = ctx.R13;
            uint r13_10 = r13_9;
            // Reloads R1–R7 from the frame and takes the saved R14 as the return target, raising
            // R13 by 32 to release the frame.
            ctx.R1 = Read32(r13_10);
            ctx.R2 = Read32(r13_10+4u);
            ctx.R3 = Read32(r13_10+8u);
            ctx.R4 = Read32(r13_10+12u);
            ctx.R5 = Read32(r13_10+16u);
            ctx.R6 = Read32(r13_10+20u);
            ctx.R7 = Read32(r13_10+24u);
            uint r13_11 = Read32(r13_10+28u);
            Cycles -= SequentialSaving(r13_10, 8, false);
            ctx.R13 = r13_9 + 32u;
            Cycles += JumpCycles(r13_11, (r13_11&1u)!=0u);
            // A popped address other than RET is handled as a jump: matching labels of this
            // routine are entered directly, other addresses from 34183706 for 290 bytes throw
            // JumpError, and anything else goes through IndirectJump and then TailJump with the
            // saved R14 and RET.
            if ((r13_11 & ~1u) != RET)
            {
                uint r11pc = r13_11 & ~1u;

                if (r11pc == 34183744u) goto L2;
                if (r11pc == 34183782u) goto L5;
                if (r11pc == 34183794u) goto L6;
                if (r11pc == 34183818u) goto L8;
                if (r11pc == 34183870u) goto L9;
                if (r11pc == 34183872u) goto L10;
                if (r11pc == 34183908u) goto L11;
                if (r11pc == 34183910u) goto L12;
                if (r11pc == 34183944u) goto L14;
                if (r11pc == 34183958u) goto L16;
                // Unsigned subtraction lets one compare cover both bounds: an address below
                // 34183706 wraps to a large value and fails, so only 34183706 through 34183995
                // throw.
                if (r11pc - 34183706u < 290u)
                    throw JumpError("FUN_02099A18", 34183792u, r13_11);

                // Non-recompiled target.
                uint r11_return = ctx.R14;
                IndirectJump(ctx, r13_11);
                TailJump(ctx, r11_return, RET);
            }
            // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r13_11 & 1u) << 5), 0xFF);
            return;
            L6: 
            Cycles += FetchCycles(34183776u, 2, true);
            // R6 = 0 means no 91 byte was found this round, so control goes to L16 to call
            // FUN_020249A8 and poll again.
            uint r6_4 = ctx.R6;
            uint const6 = 0u;
            uint r6_5 = r6_4-const6;
            ctx.N = (int)r6_5<0;
            ctx.Z = r6_5==0u;
            ctx.C = r6_4>=const6;
            ctx.V = (int)(((r6_4^const6)&(r6_4^r6_5)))<0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34183958u, true);
                goto L16;
            }
            Cycles += FetchCycles(34183776u, 5, true) + FetchCycles(34183808u, 2, true);
            Cycles += ReadWordCycles(34183968u);
            // Repeats the FUN_0200E480 call with R4 + 6296, 0 and 200, and resets R6 to 0 so it
            // can count the seven records.
            ctx.R5 = 6296u;
            ctx.R1 = 0u;
            uint r4_11 = ctx.R4;
            uint r5_10 = ctx.R5;
            uint r4_12 = r4_11+r5_10;
            ctx.C = r4_12<r4_11;
            ctx.V = (int)(((r4_11^r4_12)&(r5_10^r4_12)))<0;
            ctx.R0 = r4_12;
            ctx.R2 = 200u;
            uint r6_9 = 0u;
            ctx.N = (int)r6_9<0;
            ctx.Z = r6_9==0u;
            ctx.R6 = r6_9;
            Cycles += JumpCycles(33612928u, true);
            ctx.R14 = 34183813u;
            PushActiveCall(34183812u);
            Funcs.FUN_0200E480(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183812u))
                return;
            L7: 
            Cycles += FetchCycles(34183808u, 3, true);
            Cycles += ReadWordCycles(34183980u);
            // R1 is the fixed base of the source records, R5 becomes the absolute address R4 +
            // 6296, and R7 holds 46, the offset of the signed halfword loaded below.
            ctx.R1 = 35282664u;
            ctx.R5 = ctx.R4+ctx.R5;
            ctx.R7 = 46u;
            L8: 
            Cycles += FetchCycles(34183808u, 11, true) + FetchCycles(34183840u, 13, true);
            NoteBlock(ctx, 34183818u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34183818u);
            ctx.R0 = 176u;
            // Record R6 is read from R1 + R6*176 and written at R5 + R6*10; stores at offsets 2
            // through 11 make each output ten contiguous bytes, so R6 = 1 reads from 176 bytes in
            // and writes R5+12 through R5+21.
            uint r0_26 = ctx.R6*ctx.R0;
            ctx.R0 = r0_26;
            ctx.R2 = ctx.R1+ctx.R0;
            ctx.R0 = 10u;
            uint r0_28 = ctx.R6*ctx.R0;
            ctx.R0 = r0_28;
            ctx.R3 = Read8(ctx.R2+12u);
            ctx.R0 = ctx.R5+ctx.R0;
            Write8(ctx.R0+11u, (byte)ctx.R3);
            ctx.R3 = 43u;
            ctx.R3 = (uint)((sbyte)Read8(ctx.R2+ctx.R3));
            Write8(ctx.R0+2u, (byte)ctx.R3);
            ctx.R3 = SignedHalfword(ctx.R2+ctx.R7);
            Write16(ctx.R0+4u, (ushort)ctx.R3);
            ctx.R3 = Halfword(ctx.R2+48u);
            Write16(ctx.R0+6u, (ushort)ctx.R3);
            ctx.R3 = ctx.R2;
            ctx.R3 = ctx.R3+50u;
            ctx.R3 = Read8(ctx.R3);
            Write8(ctx.R0+8u, (byte)ctx.R3);
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0+61u;
            ctx.R0 = Read8(ctx.R0);
            uint r0_44 = ctx.R0;
            uint const7 = 9u;
            // The byte at source offset 61 is remapped before being stored at output offset 9:
            // values of 9 or more lose 8 and smaller ones gain 8, so 12 becomes 4, 3 becomes 11
            // and 8 becomes 16.
            ctx.C = r0_44>=const7;
            if (!ctx.C)
            {
                Cycles += JumpCycles(34183870u, true);
                goto L9;
            }
            Cycles += FetchCycles(34183840u, 2, true);
            ctx.R0 = ctx.R0-8u;
            Cycles += JumpCycles(34183872u, true);
            goto L10;
            L9: 
            Cycles += FetchCycles(34183840u, 1, true);
            ctx.R0 = ctx.R0+8u;
            L10: 
            Cycles += FetchCycles(34183872u, 10, true);
            ctx.R3 = 10u;
            uint r3_43 = ctx.R6*ctx.R3;
            ctx.R3 = r3_43;
            ctx.R3 = ctx.R5+ctx.R3;
            ctx.R2 = ctx.R2+62u;
            Write8(ctx.R3+9u, (byte)ctx.R0);
            ctx.R0 = Read8(ctx.R2);
            // The loop continues while R6 - 7 is negative as a signed result (N != V), so the body
            // runs for R6 = 0 through 6 and writes 70 bytes from R5+2 to R5+71.
            ctx.R6 = ctx.R6+1u;
            uint r6_19 = ctx.R6;
            uint const8 = 7u;
            uint r6_20 = r6_19-const8;
            ctx.N = (int)r6_20<0;
            ctx.V = (int)(((r6_19^const8)&(r6_19^r6_20)))<0;
            Write8(ctx.R3+10u, (byte)ctx.R0);
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(34183818u, true);
                goto L8;
            }
            Cycles += FetchCycles(34183872u, 6, true);
            Cycles += ReadWordCycles(34183984u);
            ctx.R0 = 36155124u;
            // Shifting left by 29 and then right by 31 isolates bit 2 of the halfword at the fixed
            // address plus 44; R0 becomes 1 only when that bit is set, and only then is the block
            // before L14 run.
            ctx.R0 = Halfword(ctx.R0+44u);
            ctx.R0 = ctx.R0<<29;
            ctx.R0 = ctx.R0>>31;
            uint r0_64 = ctx.R0;
            uint const9 = 1u;
            uint r0_65 = r0_64-const9;
            ctx.Z = r0_65==0u;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34183908u, true);
                goto L11;
            }
            Cycles += FetchCycles(34183904u, 2, true);
            ctx.R0 = 1u;
            Cycles += JumpCycles(34183910u, true);
            goto L12;
            L11: 
            Cycles += FetchCycles(34183904u, 1, true);
            ctx.R0 = 0u;
            L12: 
            Cycles += FetchCycles(34183904u, 2, true);
            uint r0_73 = ctx.R0;
            ctx.Z = r0_73==0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34183944u, true);
                goto L14;
            }
            Cycles += FetchCycles(34183904u, 11, true) + FetchCycles(34183936u, 1, true);
            Cycles += ReadWordCycles(34183988u);
            ctx.R0 = 50330684u;
            // Keeps the low five bits of the word at this fixed address and adds 5, giving 5 to
            // 36, so low bits 31 store 36 at R5+1; that byte is copied to another fixed address
            // and passed in R0 to FUN_0209A12C and, read again, to FUN_0209A170.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 31u;
            ctx.R0 = ctx.R0&ctx.R1;
            uint r0_76 = ctx.R0;
            uint const10 = 5u;
            uint r0_77 = r0_76+const10;
            ctx.N = (int)r0_77<0;
            ctx.Z = r0_77==0u;
            ctx.C = r0_77<r0_76;
            ctx.V = (int)(((r0_76^r0_77)&(const10^r0_77)))<0;
            ctx.R0 = r0_77;
            Write8(ctx.R5+1u, (byte)ctx.R0);
            ctx.R1 = Read8(ctx.R5+1u);
            Cycles += ReadWordCycles(34183992u);
            ctx.R0 = 35288364u;
            Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = Read8(ctx.R5+1u);
            Cycles += JumpCycles(34185516u, true);
            ctx.R14 = 34183939u;
            PushActiveCall(34183938u);
            Funcs.FUN_0209A12C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183938u))
                return;
            L13: 
            Cycles += FetchCycles(34183936u, 3, true);
            ctx.R0 = Read8(ctx.R5+1u);
            Cycles += JumpCycles(34185584u, true);
            ctx.R14 = 34183945u;
            PushActiveCall(34183944u);
            Funcs.FUN_0209A170(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183944u))
                return;
            L14: 
            Cycles += FetchCycles(34183936u, 5, true);
            Cycles += ReadWordCycles(34183968u);
            // FUN_020D7070 gets R0 at a fixed address and R1 = R4 + 6296, the start of the area
            // cleared and filled above.
            ctx.R1 = 6296u;
            Cycles += ReadWordCycles(34183972u);
            ctx.R0 = 36154996u;
            uint r4_1 = ctx.R4;
            uint r1_2 = ctx.R1;
            uint r4_2 = r4_1+r1_2;
            ctx.N = (int)r4_2<0;
            ctx.Z = r4_2==0u;
            ctx.C = r4_2<r4_1;
            ctx.V = (int)(((r4_1^r4_2)&(r1_2^r4_2)))<0;
            ctx.R1 = r4_2;
            Cycles += JumpCycles(34435184u, true);
            ctx.R14 = 34183955u;
            PushActiveCall(34183954u);
            Funcs.FUN_020D7070(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183954u))
                return;
            L15: 
            Cycles += 1 + FetchCycles(34183936u, 2, true);
            // Second exit, with the same frame restore and return-address handling as the first
            // but returning R0 = 1 instead of 0.
            uint r0_85 = 1u;
            ctx.N = (int)r0_85<0;
            ctx.Z = r0_85==0u;
            ctx.R0 = r0_85;
            uint r13_12 = ctx.R13;
            uint r13_13 = r13_12;
            ctx.R1 = Read32(r13_13);
            ctx.R2 = Read32(r13_13+4u);
            ctx.R3 = Read32(r13_13+8u);
            ctx.R4 = Read32(r13_13+12u);
            ctx.R5 = Read32(r13_13+16u);
            ctx.R6 = Read32(r13_13+20u);
            ctx.R7 = Read32(r13_13+24u);
            uint r13_14 = Read32(r13_13+28u);
            Cycles -= SequentialSaving(r13_13, 8, false);
            ctx.R13 = r13_12 + 32u;
            Cycles += JumpCycles(r13_14, (r13_14&1u)!=0u);
            if ((r13_14 & ~1u) != RET)
            {
                uint r11pc = r13_14 & ~1u;

                if (r11pc == 34183744u) goto L2;
                if (r11pc == 34183782u) goto L5;
                if (r11pc == 34183794u) goto L6;
                if (r11pc == 34183818u) goto L8;
                if (r11pc == 34183870u) goto L9;
                if (r11pc == 34183872u) goto L10;
                if (r11pc == 34183908u) goto L11;
                if (r11pc == 34183910u) goto L12;
                if (r11pc == 34183944u) goto L14;
                if (r11pc == 34183958u) goto L16;
                if (r11pc - 34183706u < 290u)
                    throw JumpError("FUN_02099A18", 34183956u, r13_14);

                // Non-recompiled target.
                uint r11_return = ctx.R14;
                IndirectJump(ctx, r13_14);
                TailJump(ctx, r11_return, RET);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r13_14 & 1u) << 5), 0xFF);
            return;
            L16: 
            Cycles += FetchCycles(34183936u, 2, true);
            // Reached only when no 91 byte was found; after FUN_020249A8 returns, the
            // unconditional branch goes back to L2 for another round.
            Cycles += JumpCycles(33704360u, true);
            ctx.R14 = 34183963u;
            PushActiveCall(34183962u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34183962u))
                return;
            L17: 
            Cycles += FetchCycles(34183936u, 1, true);
            Cycles += JumpCycles(34183744u, true);
            goto L2;
        }
    }
}
