/*
 * Four Thumb routines run against a RecompContext register file and the shared Memory, each adding
 * its fetch, load and store costs to Cycles and calling HandleEvents once Cycles reaches
 * NextEvent. FUN_02004430 subtracts the r1:r0 pair left by FUN_020043AC from the 64-bit value at
 * [r0+12]/[r0+16], clamps the difference into a 16-bit count, and writes it with 0xC1 to the
 * halfwords at 0x4000104 and 0x4000106. FUN_02004494 runs its setup only while the halfword at
 * 0x02113DD4 is zero, and sets it to 1 first. FUN_020044B8 reads that halfword back into r0.
 * FUN_020044C4 zeroes two words of the block r0 points to.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 02004430
        
        public static void FUN_02004430(RecompContext ctx)
        {
            NoteEntry(0x02004430);
            // Entry return address without the Thumb bit; the epilogue compares the popped target
            // against it to tell a plain return from any other jump.
            uint ctx_r14_thumb = ctx.R14 & ~1u;
            // When a pending resume names one of this function's call-return points, control jumps
            // straight to that label, skipping the prologue push and using the frame already on
            // the stack; the first matching address wins.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02004438))
                    goto resume_0x02004438;
                if (TakePendingResume(0x02004450))
                    goto resume_0x02004450;
                if (TakePendingResume(0x02004462))
                    goto resume_0x02004462;
                if (TakePendingResume(0x02004474))
                    goto resume_0x02004474;
                if (TakePendingResume(0x02004482))
                    goto resume_0x02004482;
            }
            Cycles += FetchCycles(0x02004420, 4);
            NoteBlock(ctx, 0x02004430);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x02004430);
            // PUSH {r4-r6, lr}: four words go below the old SP in ascending register order, so the
            // epilogue finds lr at SP+12.
            var _sp = ctx.R13; var _ea = _sp - 16u;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 4u, ctx.R5);
            Memory.Write32(_ea + 8u, ctx.R6);
            Memory.Write32(_ea + 12u, ctx.R14);
            Cycles -= SequentialSaving(_ea, 4, true);
            ctx.R13 -= 16u;
            {
              // MOVS r4, r0 keeps the argument pointer in callee-saved r4 across the call; adding
              // zero always leaves C and V clear.
              var _a = ctx.R0; var _b = 0u;
              uint _r = _a + _b;
              ctx.N = (int)_r < 0;
              ctx.Z = _r == 0u;
              ctx.C = _r < _a;
              ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
              ctx.R4 = _r;
            }
            Cycles += JumpCycles(0x020043AC, true);
            // Return address 0x02004438 with bit 0 set for Thumb; PushActiveCall records the same
            // address so an unwind can come back to resume_0x02004438.
            ctx.R14 = 0x02004439;
            PushActiveCall(0x02004438);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            // If the callee is unwinding and this frame cannot resume, return at once, leaving the
            // pushed registers on the emulated stack.
            if (IsUnwinding && !TryResumeAt(0x02004438)) return;
            
        resume_0x02004438:
            Cycles += FetchCycles(0x02004420, 4) + FetchCycles(0x02004440, 8);
            Cycles += ReadWordCycles(0x02004484);
            ctx.R2 = (uint)(0x4000106);
            ctx.R6 = 0;
            // Zero the halfword at 0x4000106 before the new count is computed and written below.
            Memory.Write16(ctx.R2, (ushort)ctx.R6);
            // Loads the 64-bit value with the low word at [r4+12] and the high word at [r4+16],
            // then subtracts r1:r0 with SUBS/SBCS, passing the borrow through C; the difference
            // ends in r4 (high) and r5 (low).
            ctx.R2 = Word((ctx.R4 + 12u));
            ctx.R4 = Word((ctx.R4 + 16u));
            {
              var _a = ctx.R2; var _b = ctx.R0;
              uint _r = _a - _b;
              ctx.C = _a >= _b;
              ctx.R5 = _r;
            }
            {
              var _a = ctx.R4; var _b = ctx.R1; var _c = (uint)(ctx.C ? 0 : 1);
              uint _r = _a - _b - _c;
              // C is computed in 64 bits so that a carry-in of one with _b = 0xFFFFFFFF does not
              // wrap.
              ctx.C = (ulong)_a >= (ulong)_b + (ulong)_c;
              ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
              ctx.R4 = _r;
            }
            Cycles += ReadWordCycles(0x02004488);
            // Arguments for FUN_02002BD0 are r0 = 1, r1 = 0x2004630 and r2 = 0; MOVS also sets N
            // and Z.
            ctx.R1 = (uint)(0x2004630);
            ctx.R0 = 1;
            { uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.R2 = _r; }
            Cycles += JumpCycles(0x02002BD0, true);
            ctx.R14 = 0x02004451;
            PushActiveCall(0x02004450);
            Funcs.FUN_02002BD0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02004450)) return;
            
        resume_0x02004450:
            Cycles += FetchCycles(0x02004440, 7);
            ctx.R1 = 0;
            ctx.R0 = 0;
            {
              // Signed 64-bit compare of r4:r5 against zero: subtract 0 from the low word, then 0
              // with borrow from the high word; only N and V from the high step decide the branch.
              var _a = ctx.R5; var _b = ctx.R1;
              uint _r = _a - _b;
              ctx.C = _a >= _b;
              ctx.R1 = _r;
            }
            ctx.R12 = ctx.R4;
            ctx.R1 = ctx.R12;

            {
              var _a = ctx.R1; var _b = ctx.R0; var _c = (uint)(ctx.C ? 0 : 1);
              uint _r = _a - _b - _c;
              ctx.N = (int)_r < 0;
              ctx.C = (ulong)_a >= (ulong)_b + (ulong)_c;
              ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
              ctx.R1 = _r;
            }
            // N == V means the difference is signed >= 0 and goes on to the upper-bound test. A
            // negative difference loads 0xFFFE into r6 and skips straight to the store.
            if (ctx.N == ctx.V)
                Cycles += JumpCycles(0x02004462, true);
            else
            {
                Cycles += FetchCycles(0x02004440, 1) + FetchCycles(0x02004460, 1);
                Cycles += ReadWordCycles(0x0200448C);
                ctx.R6 = 0xFFFEu;
                Cycles += JumpCycles(0x02004474, true);
                goto resume_0x02004474;
            }
        resume_0x02004462:
            Cycles += FetchCycles(0x02004460, 6);
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            // r0 = 1 << 16 = 0x10000. The pair below compares r4:r5 against 0x10000 and overwrites
            // r4 with the high word of the result, which nothing reads afterwards.
            ctx.R0 = ctx.R0 << 16;
            {
              var _a = ctx.R5; var _b = ctx.R0;
              uint _r = _a - _b;
              ctx.C = _a >= _b;
              ctx.R0 = _r;
            }
            {
              var _a = ctx.R4; var _b = ctx.R1; var _c = (uint)(ctx.C ? 0 : 1);
              uint _r = _a - _b - _c;
              ctx.N = (int)_r < 0;
              ctx.C = (ulong)_a >= (ulong)_b + (ulong)_c;
              ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
              ctx.R4 = _r;
            }
            // A difference of 0x10000 or more keeps r6 = 0 from the first block.
            if (ctx.N == ctx.V) { Cycles += JumpCycles(0x02004474, true); goto resume_0x02004474; }
            Cycles += FetchCycles(0x02004460, 3);
            // For 0 <= d < 0x10000, r6 = ~low & 0xFFFF, which is 0xFFFF - d. For example, d =
            // 0x100 gives 0xFEFF and d = 0 gives 0xFFFF.
            ctx.R0 = ~ctx.R5;
            ctx.R0 = ctx.R0 << 16;
            uint _shift;
            _shift = ctx.R0 >> 16;
            // C takes the last bit shifted out by LSR #16, which is bit 15 of the shifted value.
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R6 = _shift;
        resume_0x02004474:
            Cycles += FetchCycles(0x02004460, 6) + FetchCycles(0x02004480, 1);
            Cycles += ReadWordCycles(0x02004490);
            ctx.R1 = (uint)(0x4000104);
            ctx.R0 = 0xc1;
            // Writes the selected count to 0x4000104, then 0xC1 to 0x4000106. r6 is 0xFFFE, 0 or
            // 0xFFFF - d depending on the path taken.
            Memory.Write16(ctx.R1, (ushort)ctx.R6);
            Memory.Write16(ctx.R1 + 0x2, (ushort)ctx.R0);
            {
              // r0 = 0x10 is the argument to FUN_02002C20.
              uint _r = 0x10u;
              ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.R0 = _r;
            }
            Cycles += JumpCycles(0x02002C20, true);
            ctx.R14 = 0x02004483;
            PushActiveCall(0x02004482);
            Funcs.FUN_02002C20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02004482)) return;
            
        resume_0x02004482:
            Cycles += 1 + FetchCycles(0x02004480, 1);
            // POP {r4-r6, pc} restores the saved registers and takes the saved lr as the return
            // target.
            _sp = ctx.R13; _ea = _sp;
            ctx.R4 = Memory.Read32(_ea);
            ctx.R5 = Memory.Read32(_ea + 4u);
            ctx.R6 = Memory.Read32(_ea + 8u);
            var _dest = Memory.Read32(_ea + 12u);
            Cycles -= SequentialSaving(_ea, 4, false);
            ctx.R13 = _sp + 16u;
            Cycles += JumpCycles(_dest, (_dest & 1u) != 0);
            // Any target other than the caller's return address is handled here. Resume labels
            // inside this function jump back in, other addresses in 0x02004432..0x02004493 raise
            // JumpError, and outside addresses go through IndirectJump and then TailJump.
            if ((_dest & ~1u) != ctx_r14_thumb)
            {
                switch (_dest & ~1u)
                {
                    case 0x02004462: goto resume_0x02004462;
                    case 0x02004474: goto resume_0x02004474;
                }
                if ((_dest & ~1u) - 0x02004432u <= 0x00000061u)
                    throw JumpError("FUN_02004430", 0x02004482, _dest);
                var __targetPC = ctx.R14;
                IndirectJump(ctx, _dest);
                TailJump(ctx, __targetPC, ctx_r14_thumb);
            }
            // Copies bit 0 of the target into the CPSR T bit (bit 5), so returning to an even
            // address leaves Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_dest & 1u) << 5), 0xFF);
        }
        // Entry: 02004494
        
        public static void FUN_02004494(RecompContext ctx)
        {
            NoteEntry(0x02004494);
            uint ctx_r14_thumb = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020044A6))
                    goto resume_0x020044A6;
                if (TakePendingResume(0x020044B2))
                    goto resume_0x020044B2;
            }
            Cycles += FetchCycles(0x02004480, 5);
            NoteBlock(ctx, 0x02004494);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x02004494);
            // PUSH {r4, lr}; the epilogue reads lr back from SP+4.
            var _sp = ctx.R13; var _ea = _sp - 8u;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 4u, ctx.R14);
            Cycles -= SequentialSaving(_ea, 2, true);
            ctx.R13 -= 8u;
            Cycles += ReadWordCycles(0x020044B4);
            // r4 holds the flag address for the whole body. A nonzero halfword there skips setup
            // and goes straight to the return, so setup runs only while the flag is zero.
            ctx.R4 = 0x02113DD4;
            ctx.R0 = Halfword(ctx.R4);
            {
              uint _a = ctx.R0; uint _b = 0; uint _r = _a - _b;
              ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b;
              ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.Z) { Cycles += JumpCycles(0x020044B2, true); goto resume_0x020044B2; }
            Cycles += FetchCycles(0x02004480, 1) + FetchCycles(0x020044A0, 3);
            {
                // The flag is set to 1 before FUN_02004304 runs, so any call into this function
                // made during setup sees it set and returns early.
                uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.R0 = _r;
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
            }
            Cycles += JumpCycles(0x02004304, true);
            ctx.R14 = 0x020044A7;
            PushActiveCall(0x020044A6);
            Funcs.FUN_02004304(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020044A6)) return;
            
        resume_0x020044A6:
            Cycles += FetchCycles(0x020044A0, 6);
            // Clears the two words after the flag, at 0x02113DD8 and 0x02113DDC, then passes 0x10
            // in r0 to FUN_02002C44.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            Memory.Write32(ctx.R4 + 0x8, ctx.R0);
            {
              uint _d = 0x10u; ctx.N = (int)_d < 0; ctx.Z = _d==0u; ctx.R0 = _d;
            }
            Cycles += JumpCycles(0x02002C44, true);
            ctx.R14 = 0x020044B3;
            PushActiveCall(0x020044B2);
            Funcs.FUN_02002C44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020044B2)) return;
        resume_0x020044B2:
            Cycles += 1 + FetchCycles(0x020044A0, 1);
            _sp = ctx.R13; _ea = _sp;
            ctx.R4 = Memory.Read32(_ea);
            var _dest = Memory.Read32(_ea + 4u);
            Cycles -= SequentialSaving(_ea, 2, false);
            ctx.R13 = _sp + 8u;
            Cycles += JumpCycles(_dest, (_dest & 1u) != 0);
            // Return handling follows FUN_02004430: target 0x020044B2 re-enters at its label, and
            // other targets in 0x02004496..0x020044B7 raise JumpError.
            if ((_dest & ~1u) != ctx_r14_thumb)
            {
                switch (_dest & ~1u)
                {
                    case 0x020044B2: goto resume_0x020044B2;
                }
                if ((_dest & ~1u) - 0x02004496u <= 0x00000021u)
                    throw JumpError("FUN_02004494", 0x020044B2, _dest);
                var __targetPC = ctx.R14;
                IndirectJump(ctx, _dest);
                TailJump(ctx, __targetPC, ctx_r14_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_dest & 1u) << 5), 0xFF);
        }
        // Entry: 020044B8
        
        public static void FUN_020044B8(RecompContext ctx)
        {
            NoteEntry(0x020044B8);
            uint ctx_r14_thumb = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020044A0, 3);
            NoteBlock(ctx, 0x020044B8);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020044B8);
            Cycles += ReadWordCycles(0x020044C0);
            ctx.R0 = 0x02113DD4;
            // Returns the flag halfword in r0; it reads 0 until FUN_02004494 sets it to 1.
            ctx.R0 = Halfword(ctx.R0);
            uint _r0;
            // Leaf routine with no stack frame. BX lr returns directly, and bit 0 of lr selects
            // the instruction set.
            _r0 = ctx.R14;
            Cycles += JumpCycles(_r0, (_r0 & 1u) != 0);
            if ((_r0 & ~1u) != ctx_r14_thumb)
            {
                if ((_r0 & ~1u) - 0x020044BAu <= 0x00000009u)
                    throw JumpError("FUN_020044B8", 0x020044BC, _r0);
                var __targetPC = ctx.R14;
                IndirectJump(ctx, _r0);
                TailJump(ctx, __targetPC, ctx_r14_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 020044C4
        
        public static void FUN_020044C4(RecompContext ctx)
        {
            NoteEntry(0x020044C4);
            uint ctx_r14_thumb = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020044C0, 4);
            NoteBlock(ctx, 0x020044C4);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020044C4);
            {
              // MOVS r1, #0 sets Z and clears N. The zero is then stored to [r0] and [r0+8],
              // leaving [r0+4] unchanged, so r0 must point to at least twelve writable bytes.
              uint _d = 0u; ctx.N = (int)_d < 0; ctx.Z = _d==0u; ctx.R1 = _d;
            }
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            uint _r0;
            _r0 = ctx.R14;
            Cycles += JumpCycles(_r0, (_r0 & 1u) != 0);
            if ((_r0 & ~1u) != ctx_r14_thumb)
            {
                // The JumpError range covers only this routine's own addresses,
                // 0x020044C6..0x020044CB.
                if ((_r0 & ~1u) - 0x020044C6u <= 0x00000005u)
                    throw JumpError("FUN_020044C4", 0x020044CA, _r0);
                var __targetPC = ctx.R14;
                IndirectJump(ctx, _r0);
                TailJump(ctx, __targetPC, ctx_r14_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
