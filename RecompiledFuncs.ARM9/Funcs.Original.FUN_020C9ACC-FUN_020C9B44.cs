/*
 * Two ARM9 routines that move bits between a byte buffer and registers through a shared cursor
 * record. FUN_020C9ACC reads a field MSB-first and returns it sign-extended. FUN_020C9B44 writes
 * the low bits of a value MSB-first, changing one bit per byte write. Both take the record in R0
 * and a count in R1, read the buffer base from word +0x0, a limit from +0x4 and the bit position
 * from +0x8, and clamp the count against the limit. Each step adds its cost to Scheduler.Cycles
 * and runs events once NextEvent is reached. On exit each routine pops its frame and uses the
 * popped return word to choose between a plain return, a local branch or an indirect jump.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Original functions directly transpiled from the game.
    /// </summary>
    public static partial class Original
    {
        /// <summary>ARM9 function at 0x020C9ACC.</summary>
        public static void FUN_020C9ACC(LibRecomp.RecompContext ctx)
        {
            // Records entry into this routine at its ARM9 address before any state is touched.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9ACCu);

            // Return address with the Thumb bit cleared; the epilogue compares the popped word
            // against it to tell a plain return from any other jump.
            uint __lr = ctx.R14 & ~1u;
            // When a resume is pending, each internal block address is offered in turn and the
            // first one taken jumps straight to its label, skipping the prologue; if none matches,
            // execution starts at the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9AE0u)) goto __L_020C9AE0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9AEAu)) goto __L_020C9AEA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9B22u)) goto __L_020C9B22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9B2Eu)) goto __L_020C9B2E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9B36u)) goto __L_020C9B36;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9AC0u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9ACCu);

            // Synchronize scheduler cycles
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9ACCu);
            }

            // Pushes R3–R7 and LR as a 0x18-byte frame, R3 at the lowest address; the epilogue
            // pops the same six words in the same order, so the offsets here and there must match.
            uint __sp = ctx.R13;
            uint __sa = __sp - 0x18;
            Memory.Write32(__sa, ctx.R3);
            Memory.Write32(__sa + 0x4, ctx.R4);
            Memory.Write32(__sa + 0x8, ctx.R5);
            Memory.Write32(__sa + 0xC, ctx.R6);
            Memory.Write32(__sa + 0x10, ctx.R7);
            Memory.Write32(__sa + 0x14, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sa, 6, true);
            ctx.R13 = __sp - 0x18;
            // R7 keeps the cursor record for the whole routine and R5 the requested bit count.
            ctx.R7 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x8);
            ctx.R5 = ctx.R1;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x4);
            // pos + count is compared signed against the limit at +0x4; if it is not below, count
            // becomes limit − 1 − pos. Example: limit 16, pos 10, count 8 gives 18 ≥ 16, so count
            // becomes 5. A position at or past the limit leaves a count of zero or less, so the
            // loop body never runs.
            ctx.R0 = (ctx.R0 + ctx.R5);
            {
                uint l = ctx.R0;
                uint r = ctx.R1;
                uint res = (l - r);
                ctx.N = ((int)(res)) < 0;
                ctx.V = (((((l) ^ (r)) & ((l) ^ (res)))) & 0x80000000) != 0;
            }
            // N != V is the signed less-than result of the compare above; taking this path means
            // no clamp.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9AE0u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9AC0u, 2, true);
                ctx.R0 = ctx.R1;
                ctx.R0 = (ctx.R0 - 1);
                ctx.R5 = (ctx.R0 - ctx.R5);
            }
        __L_020C9AE0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9AE0u, 5, true);
            // R3 gathers the bits from the top down, R4 counts bits read, and R2 points at the
            // position word so the loop can bump it in place.
            ctx.R2 = ctx.R7;
            ctx.R3 = 0;
            ctx.R4 = 0;
            ctx.R2 = (ctx.R2 + 0x0000008);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9B36u, true);
            goto __L_020C9B36;
        // Loop body, reached from the loop test while R4 < R5; it is also a resume point, so it
        // repeats the block note and event check.
        __L_020C9AEA:
            Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9AE0u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B00u, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9AEAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9AEAu);
            }
            // The position is re-read from +0x8 on each pass, so it reflects the increment made at
            // the end of the previous pass.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x8);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x0);
            // Signed divide by 8 that rounds toward zero: the bias is 7 for a negative position
            // and 0 otherwise, then ASR 3 gives the byte offset into the buffer at +0x0.
            ctx.R6 = (uint)((int)ctx.R0 >> 2);
            ctx.R6 = ctx.R6 >> 29;
            ctx.R6 = (ctx.R0 + ctx.R6);
            ctx.R6 = (uint)((int)ctx.R6 >> 3);
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R6);
            // Signed remainder of the position mod 8: the low three bits are shifted to the top
            // and ROR 29 brings them back down, with the sign correcting negative positions. For
            // position 13 this gives byte 1, remainder 5.
            ctx.R6 = (ctx.R0 >> 31);
            ctx.R0 = ctx.R0 << 0x1d;
            ctx.R14 = ctx.R1;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R6;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R0 = res;
            }
            ctx.R1 = 0x0000001d;
            ctx.R0 = LibRecomp.Shifter.ROR(ctx.R0, (ctx.R1 & 0xFF));
            ctx.R1 = (ctx.R6 + ctx.R0);
            // Bits are taken MSB-first, so the shift is 7 − remainder; position 13 shifts the byte
            // right by 2 and tests its bit 2.
            ctx.R0 = 0x00000007;
            ctx.R1 = (ctx.R0 - ctx.R1);
            ctx.R0 = ctx.R14;
            {
                uint a = ctx.R0;
                uint b = 0;
                uint res = (a + b);
                ctx.C = res < a;
                ctx.R6 = res;
            }
            ctx.R6 = LibRecomp.Shifter.ASR(ctx.R6, (ctx.R1 & 0xFF));
            ctx.R0 = 0x00000001;
            {
                uint res = (ctx.R0 & ctx.R6);
                ctx.Z = res == 0;
            }
            // A clear bit jumps to the clearing block; a set bit ORs 1 << (31 − R4) into R3, so
            // the first bit read lands in bit 31.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9B22u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B00u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B20u, 1, true);
                ctx.R0 = 0x0000001f;
                {
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R4;
                    uint res = (lhs - rhs);
                    ctx.C = lhs >= rhs;
                    ctx.R1 = res;
                }
                ctx.R0 = 0x00000001;
                ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, (ctx.R1 & 0xFF));
                ctx.R3 = ctx.R3 | ctx.R0;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9B2Eu, true);
                goto __L_020C9B2E;
            }
        // Clears bit 31 − R4 of R3; R3 starts at zero, so this leaves that bit at zero.
        __L_020C9B22:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B20u, 6, true);
            ctx.R0 = 0x0000001f;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R1 = res;
            }
            ctx.R0 = 0x00000001;
            ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, (ctx.R1 & 0xFF));
            ctx.R0 = ~ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R0;
        // Advances the stored bit position by one and counts the bit just read.
        __L_020C9B2E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B20u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R4 = ctx.R4 + 0x1;
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write32(ctx.R2, ctx.R0);
        // Loop test and exit, also a resume point; the body is re-entered by goto, and the
        // do/while repeats only when the popped word points back here.
        __L_020C9B36:
            uint __cpsr;
            uint __k;
            do
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B20u, 2, true);
                {
                    uint lhs = ctx.R4;
                    uint rhs = ctx.R5;
                    uint res = (lhs - rhs);
                    ctx.N = ((int)(res)) < 0;
                    ctx.V = (((((lhs) ^ (rhs)) & ((lhs) ^ (res)))) & 0x80000000) != 0;
                }
                // A signed R4 < R5 means more bits remain to be read.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9AEAu, true);
                    goto __L_020C9AEA;
                }
                Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B20u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B40u, 2, true);
                // An arithmetic shift right by 32 − count right-aligns the field in R3 and
                // sign-extends it. Example: count 5 with bits 1,0,1,1,0 leaves 0xB0000000 in R3
                // and −10 in R0. With a count of zero or less, R3 is still zero, so the result is
                // 0.
                ctx.R0 = 0x00000020;
                ctx.R1 = (ctx.R0 - ctx.R5);
                {
                    uint a = ctx.R3;
                    uint b = 0;
                    uint res = (a + b);
                    ctx.C = res < a;
                    ctx.V = (((((a) ^ (res)) & ((b) ^ (res)))) & 0x80000000) != 0;
                    ctx.R0 = res;
                }
                {
                    uint res = LibRecomp.Shifter.ASR(ctx.R0, (ctx.R1 & 0xFF));
                    ctx.N = ((int)(res)) < 0;
                    ctx.Z = res == 0;
                    ctx.C = LibRecomp.Shifter.ASRCarry(ctx.R0, (ctx.R1 & 0xFF), ctx.C);
                    ctx.R0 = res;
                }
                // Pops the frame back into R3–R7; the sixth word is the saved LR, held in __cpsr
                // as the branch target.
                uint target = ctx.R13;
                uint src = target;
                ctx.R3 = Memory.Read32(src);
                ctx.R4 = Memory.Read32(src + 0x4);
                ctx.R5 = Memory.Read32(src + 0x8);
                ctx.R6 = Memory.Read32(src + 0xC);
                ctx.R7 = Memory.Read32(src + 0x10);
                __cpsr = Memory.Read32(src + 0x14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(src, 6, false);
                ctx.R13 = target + 0x18;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__cpsr, ((__cpsr & 1u) != 0u));
                // A popped address equal to the entry return address finishes normally; an address
                // equal to a label here branches within the routine.
                if ((__cpsr & ~1u) == __lr) goto __done;
                __k = __cpsr & ~1u;
                if (__k == 0x020C9AE0u) goto __L_020C9AE0;
                if (__k == 0x020C9AEAu) goto __L_020C9AEA;
                if (__k == 0x020C9B22u) goto __L_020C9B22;
                if (__k == 0x020C9B2Eu) goto __L_020C9B2E;
            } while (__k == 0x020C9B36u);
            // An address inside this routine's own range that is not one of its labels throws;
            // anything else goes to IndirectJump and then TailJump with the saved R14 and the
            // entry return address.
            if (__k - 0x020C9ACEu < 0x76u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9ACC", 0x020C9B42u, __cpsr);
            // Far indirect jump target
            uint __savedRA = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __cpsr);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __savedRA, __lr);
        // Bit 0 of the popped address sets the Thumb flag, CPSR bit 5, for the code being returned
        // to.
        __done:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__cpsr & 1u) << 5), 0xFF);
        }

        /// <summary>ARM9 function at 0x020C9B44.</summary>
        public static void FUN_020C9B44(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9B44u);

            uint __lr = ctx.R14 & ~1u;
            // Same resume dispatch as the reader, over this routine's five internal labels.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9B5Au)) goto __L_020C9B5A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9B6Eu)) goto __L_020C9B6E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9BAAu)) goto __L_020C9BAA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9BD6u)) goto __L_020C9BD6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9BE4u)) goto __L_020C9BE4;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B40u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9B44u);

            // Synchronize scheduler cycles
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9B44u);
            }

            // Pushes R1–R7 and LR as a 0x20-byte frame. The words at SP+0 and SP+4 are reused
            // below to hold buffer bytes. After a pass through either bit path, the R1 or R2
            // popped at exit is that byte rather than the value passed in.
            uint __sp = ctx.R13;
            uint __sa = __sp - 0x20;
            Memory.Write32(__sa, ctx.R1);
            Memory.Write32(__sa + 0x4, ctx.R2);
            Memory.Write32(__sa + 0x8, ctx.R3);
            Memory.Write32(__sa + 0xC, ctx.R4);
            Memory.Write32(__sa + 0x10, ctx.R5);
            Memory.Write32(__sa + 0x14, ctx.R6);
            Memory.Write32(__sa + 0x18, ctx.R7);
            Memory.Write32(__sa + 0x1C, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sa, 8, true);
            ctx.R13 = __sp - 0x20;
            // R6 keeps the cursor record, R0 the bit count and R14 the value whose low bits are
            // written.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x8);
            ctx.R14 = ctx.R2;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x4);
            // Same clamp as the reader: if pos + count is not below the limit, count becomes limit
            // − 1 − pos. R0 keeps this clamped count through to the return.
            ctx.R1 = (ctx.R1 + ctx.R0);
            {
                uint l = ctx.R1;
                uint r = ctx.R2;
                uint res = (l - r);
                ctx.N = ((int)(res)) < 0;
                ctx.V = (((((l) ^ (r)) & ((l) ^ (res)))) & 0x80000000) != 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9B5Au, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B40u, 2, true);
                ctx.R1 = ctx.R2;
                ctx.R1 = (ctx.R1 - 1);
                ctx.R0 = (ctx.R1 - ctx.R0);
            }
        __L_020C9B5A:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B40u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B60u, 7, true);
            // Shifting the value left by 32 − count moves its low count bits to the top so they
            // can be taken MSB-first. Example: count 3 and value 0b101 give 0xA0000000.
            ctx.R1 = 0x00000020;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R2 = res;
            }
            ctx.R1 = ctx.R14;
            ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, (ctx.R2 & 0xFF));
            ctx.R14 = ctx.R1;
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 0x00000008;
            ctx.R4 = 0;
            // R12 points at the position word, which is incremented after each byte write.
            ctx.R12 = ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9BE4u, true);
            goto __L_020C9BE4;
        // Loop body and resume point. LSR by 31 − R4 brings bit R4, counted from the top, down to
        // bit 0; for 0xA0000000 the three passes see 1, 0, 1.
        __L_020C9B6E:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B60u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9B6Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9B6Eu);
            }
            ctx.R1 = 0x0000001f;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R4;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R1 = res;
            }
            ctx.R2 = ctx.R14;
            ctx.R2 = LibRecomp.Shifter.LSR(ctx.R2, (ctx.R1 & 0xFF));
            ctx.R1 = 0x00000001;
            {
                uint res = (ctx.R1 & ctx.R2);
                ctx.Z = res == 0;
            }
            // The position is loaded before the branch; both paths derive the byte offset and bit
            // index from it as the reader does.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x8);
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9BAAu, true);
            }
            else
            {
                Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9B80u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BA0u, 5, true);
                // Set bit: the byte is parked at SP+0 while the mask 1 << (7 − pos mod 8), cut to
                // eight bits, is built, and is then ORed with it.
                ctx.R2 = (uint)((int)ctx.R1 >> 2);
                ctx.R2 = ctx.R2 >> 29;
                ctx.R2 = (ctx.R1 + ctx.R2);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x0);
                ctx.R7 = (uint)((int)ctx.R2 >> 3);
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R7);
                ctx.R5 = ctx.R1 << 0x1d;
                Memory.Write32(ctx.R13 + 0x0, ctx.R2);
                ctx.R2 = (ctx.R1 >> 31);
                {
                    uint lhs = ctx.R5;
                    uint rhs = ctx.R2;
                    uint res = (lhs - rhs);
                    ctx.C = lhs >= rhs;
                    ctx.R5 = res;
                }
                ctx.R1 = 0x0000001d;
                ctx.R5 = LibRecomp.Shifter.ROR(ctx.R5, (ctx.R1 & 0xFF));
                ctx.R2 = (ctx.R2 + ctx.R5);
                ctx.R1 = 0x00000007;
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R2;
                    uint res = (lhs - rhs);
                    ctx.C = lhs >= rhs;
                    ctx.R2 = res;
                }
                ctx.R1 = 0x00000001;
                ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, (ctx.R2 & 0xFF));
                ctx.R1 = ctx.R1 << 24;
                ctx.R2 = (ctx.R1 >> 24);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x0);
                ctx.R1 = (ctx.R1 | ctx.R2);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9BD6u, true);
                goto __L_020C9BD6;
            }
        // Clear bit: same address and bit arithmetic, with the byte parked at SP+4 and the
        // inverted mask ANDed in.
        __L_020C9BAA:
            Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BA0u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BC0u, 11, true);
            ctx.R2 = (uint)((int)ctx.R1 >> 2);
            ctx.R2 = ctx.R2 >> 29;
            ctx.R2 = (ctx.R1 + ctx.R2);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x0);
            ctx.R7 = (uint)((int)ctx.R2 >> 3);
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R7);
            ctx.R5 = ctx.R1 << 0x1d;
            Memory.Write32(ctx.R13 + 0x4, ctx.R2);
            ctx.R2 = (ctx.R1 >> 31);
            {
                uint lhs = ctx.R5;
                uint rhs = ctx.R2;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R5 = res;
            }
            ctx.R1 = 0x0000001d;
            ctx.R5 = LibRecomp.Shifter.ROR(ctx.R5, (ctx.R1 & 0xFF));
            ctx.R2 = (ctx.R2 + ctx.R5);
            ctx.R1 = 0x00000007;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R2;
                uint res = (lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.R2 = res;
            }
            ctx.R1 = 0x00000001;
            ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, (ctx.R2 & 0xFF));
            ctx.R1 = ~ctx.R1;
            // The complement is cut to its low eight bits, so only the target bit of the byte is
            // cleared.
            ctx.R1 = ctx.R1 << 24;
            ctx.R2 = (ctx.R1 >> 24);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4);
            ctx.R1 = (ctx.R1 & ctx.R2);
        // Stores the updated byte back at the same buffer address, then bumps the stored position
        // through R12 and the bit counter.
        __L_020C9BD6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BC0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BE0u, 2, true);
            Memory.Write8(ctx.R3 + ctx.R7, ((byte)(ctx.R1)));
            ctx.R1 = ctx.R12;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R4 = ctx.R4 + 0x1;
            ctx.R2 = ctx.R1 + 0x1;
            ctx.R1 = ctx.R12;
            Memory.Write32(ctx.R1, ctx.R2);
        // Loop test and exit, also a resume point; the flags come from a signed R4 < R0 compare
        // against the clamped count.
        __L_020C9BE4:
            uint __cpsr;
            uint __k;
            do
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BE0u, 2, true);
                {
                    uint lhs = ctx.R4;
                    uint rhs = ctx.R0;
                    uint res = (lhs - rhs);
                    ctx.N = ((int)(res)) < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (((((lhs) ^ (rhs)) & ((lhs) ^ (res)))) & 0x80000000) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9B6Eu, true);
                    goto __L_020C9B6E;
                }
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9BE0u, 1, true);
                uint target = ctx.R13;
                uint src = target;
                // Pops R1–R7 and the saved LR; R0 is not in the frame, so the clamped count
                // survives as the return value.
                ctx.R1 = Memory.Read32(src);
                ctx.R2 = Memory.Read32(src + 0x4);
                ctx.R3 = Memory.Read32(src + 0x8);
                ctx.R4 = Memory.Read32(src + 0xC);
                ctx.R5 = Memory.Read32(src + 0x10);
                ctx.R6 = Memory.Read32(src + 0x14);
                ctx.R7 = Memory.Read32(src + 0x18);
                __cpsr = Memory.Read32(src + 0x1C);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(src, 8, false);
                ctx.R13 = target + 0x20;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__cpsr, ((__cpsr & 1u) != 0u));
                // Same exit dispatch as the reader: a plain return, a local label, or the loop
                // test again.
                if ((__cpsr & ~1u) == __lr) goto __done;
                __k = __cpsr & ~1u;
                if (__k == 0x020C9B5Au) goto __L_020C9B5A;
                if (__k == 0x020C9B6Eu) goto __L_020C9B6E;
                if (__k == 0x020C9BAAu) goto __L_020C9BAA;
                if (__k == 0x020C9BD6u) goto __L_020C9BD6;
            } while (__k == 0x020C9BE4u);
            // A target inside this routine's range that is not a label throws; others go through
            // IndirectJump and TailJump.
            if (__k - 0x020C9B46u < 0xA4u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9B44", 0x020C9BE8u, __cpsr);
            // Far indirect jump target
            uint __savedRA = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __cpsr);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __savedRA, __lr);
        // Restores the Thumb flag from bit 0 of the popped address, as the reader does.
        __done:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__cpsr & 1u) << 5), 0xFF);
        }
    }
}
