/*
 * Runs one ARM9 routine against a RecompContext. It saves R3–R7 and the link register on the guest
 * stack and treats R0 as a pointer to a structure. When that structure's word at +8 is nonzero, it
 * records new values at +40, +52 and +56, fixes the sign of the word at +48, walks five slots
 * calling helper routines for each slot with a nonzero entry, then updates the flag bits in the
 * halfword at +36. Control moves between labelled blocks by goto, and every block adds cycles to
 * NTRModern.ARM9.Scheduler. Calls out are wrapped in PushActiveCall/PopActiveCall and can be
 * resumed through the HasPendingResume table at entry, while the epilogue pops the return address
 * and dispatches on it.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203050C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33752332u);
            // Caller's return address with bit 0 cleared. The epilogue compares the popped address
            // with it to tell a plain return from any other jump.
            uint armCurrentLink = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the prologue is skipped and control re-enters at the first
            // label TakePendingResume accepts. The labels are tried in this order and only the
            // first match is taken.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752348u)) goto block_l0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752414u)) goto block_l1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752418u)) goto block_l2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752422u)) goto block_l3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752434u)) goto block_l4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752458u)) goto block_l5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752492u)) goto block_l6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752508u)) goto block_l7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752538u)) goto block_l8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752540u)) goto block_l9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752550u)) goto block_l10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752554u)) goto block_l11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752584u)) goto block_l12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752586u)) goto block_l13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752594u)) goto block_l14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752614u)) goto block_l15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752616u)) goto block_l16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752620u)) goto block_l17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752628u)) goto block_l18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752638u)) goto block_l19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752648u)) goto block_l20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752660u)) goto block_l21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752688u)) goto block_l22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752748u)) goto block_l23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33752756u)) goto block_l24;
            }

            // Block boundary: cycles are added, the block is noted, and events are serviced once
            // Cycles has reached NextEvent. The same check appears at the head of each loop body
            // below, so events are also handled on every pass.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752320u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33752332u);
            if ((NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent))
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33752332u);
            }
            // Pushes R3–R7 and R14 as six words just below the entry SP, lowest register at the
            // lowest address. The epilogue pops them from the same 24 bytes in the same order.
            uint nzcvAddr = ctx.R13;
            uint tempAddr = (nzcvAddr - (uint)(24));
            NTRModern.ARM9.Memory.Write32(tempAddr, ctx.R3);
            NTRModern.ARM9.Memory.Write32((tempAddr + 4u), ctx.R4);
            NTRModern.ARM9.Memory.Write32((tempAddr + 8u), ctx.R5);
            NTRModern.ARM9.Memory.Write32((tempAddr + 12u), ctx.R6);
            NTRModern.ARM9.Memory.Write32((tempAddr + 16u), ctx.R7);
            NTRModern.ARM9.Memory.Write32((tempAddr + 20u), ctx.R14);
            // Removes the saving for six sequential word stores from the running cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tempAddr, 6, true);
            // SP drops 24 bytes for the saved registers and another 24 for six local words. From
            // here [SP+0]..[SP+20] are locals and [SP+48] is the word at the entry SP.
            ctx.R13 = (nzcvAddr - (uint)(24));
            ctx.R13 -= 24u;
            // R5 holds the incoming R0 for the whole body; every structure field below is
            // addressed from it.
            ctx.R5 = ctx.R0;
            // Local [SP+0] keeps the incoming R3; near the end its being nonzero decides bit 2 of
            // the halfword at R5+36.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            // A zero word at R5+8 sends control straight to the epilogue, so nothing in the
            // structure is written.
            ctx.R3 = Loads.Word((ctx.R5 + 8u));
            uint maskedSrc = ctx.R3;
            uint maskedDst = 0u;
            uint cmpRes = (maskedSrc - maskedDst);
            ctx.N = ((int)(cmpRes) < 0);
            ctx.Z = (cmpRes == 0u);
            ctx.C = (maskedSrc >= maskedDst);
            ctx.V = (((int)(((maskedSrc ^ maskedDst) & (maskedSrc ^ cmpRes))) < 0));
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752348u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752320u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752756u, true);
                goto block_l24;
            }

        block_l0:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752320u, 2, true) + CPUTiming.FetchCycles(33752352u, 16, true) + CPUTiming.FetchCycles(33752384u, 12, true));
            // The word at the entry SP, above both 24-byte areas, is a stack-passed argument. Its
            // low 16 bits are stored as the halfword at R5+40 and then reread sign-extended as a
            // record index.
            ctx.R0 = Loads.Word((ctx.R13 + 48u));
            // R1 and R2 are both scaled by 4096 before being stored at R5+52 and R5+56; for
            // example R1 = 3 becomes 12288.
            ctx.R1 <<= 12;
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 40u), (ushort)(ctx.R0));
            // Address of a 20-byte record, kept at [SP+20]: the word at R5+8, plus 4, plus index ×
            // 20. With base 1000 and index 2 this is 1044.
            ctx.R0 = (ctx.R3 + 4u);
            ctx.R3 = 40u;
            ctx.R4 = Loads.SignedHalfword((ctx.R5 + ctx.R3));
            ctx.R3 = 20u;
            uint tempCalc = (ctx.R4 * ctx.R3);
            ctx.R3 = tempCalc;
            ctx.R0 += ctx.R3;
            ctx.R3 = Loads.Word((ctx.R5 + 4u));
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20u), ctx.R0);
            ctx.R0 = ctx.R3;
            // Locals taken from the word at R5+4 (call it B): [SP+12] ends as B+164, [SP+8] is the
            // word at B+160, and [SP+4] is the word at B+148.
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 12u), ctx.R0);
            ctx.R0 += 164u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 12u), ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 += 160u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R3 += 148u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4u), ctx.R0);
            // [SP+16] collects the bits of slots whose entry is nonzero; it starts at zero.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 16u), ctx.R0);
            ctx.R0 = (ctx.R2 << 12);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 52u), ctx.R1);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 56u), ctx.R0);
            // Signed compare of scaled R1 against scaled R2. The load of the word at R5+48 happens
            // after the flags are set and does not change them.
            uint maskedSrc2 = ctx.R1;
            uint maskedDst2 = ctx.R0;
            uint cmpRes2 = (maskedSrc2 - maskedDst2);
            ctx.N = ((int)(cmpRes2) < 0);
            ctx.Z = (cmpRes2 == 0u);
            ctx.V = (((int)(((maskedSrc2 ^ maskedDst2) & (maskedSrc2 ^ cmpRes2))) < 0));
            ctx.R0 = Loads.Word((ctx.R5 + 48u));
            // If R1 ≤ R2 (signed), control falls into the next block, which makes the word at +48
            // non-negative. Otherwise the else branch makes it non-positive. Example: R1 = 3, R2 =
            // 1, word = 5 gives 12288 > 4096 and 5 > 0, so the word becomes -5.
            if ((ctx.Z || (ctx.N != ctx.V)))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752414u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752384u, 2, true);
                uint maskedSrc3 = ctx.R0;
                uint maskedDst3 = 0u;
                uint cmpRes3 = (maskedSrc3 - maskedDst3);
                ctx.N = ((int)(cmpRes3) < 0);
                ctx.Z = (cmpRes3 == 0u);
                ctx.V = (((int)(((maskedSrc3 ^ maskedDst3) & (maskedSrc3 ^ cmpRes3))) < 0));
                if ((ctx.Z || (ctx.N != ctx.V)))
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752422u, true);
                    goto block_l3;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752384u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752418u, true);
                    goto block_l2;
                }
            }

        block_l1:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752384u, 1, true) + CPUTiming.FetchCycles(33752416u, 1, true));
            // Reached only when the value at +52 is not above the value at +56. A non-negative
            // word at +48 is left unchanged; a negative one falls through and is negated.
            uint maskedSrc4 = ctx.R0;
            uint maskedDst4 = 0u;
            uint cmpRes4 = (maskedSrc4 - maskedDst4);
            ctx.N = ((int)(cmpRes4) < 0);
            ctx.V = (((int)(((maskedSrc4 ^ maskedDst4) & (maskedSrc4 ^ cmpRes4))) < 0));
            if ((ctx.N == ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752422u, true);
                goto block_l3;
            }

        block_l2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752416u, 2, true);
            // Two's-complement negation of the word at +48, written back. This runs for a positive
            // word when +52 exceeds +56, or for a negative word otherwise.
            ctx.R0 = (0u - ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 48u), ctx.R0);

        block_l3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752416u, 5, true);
            // Reads the halfword at offset 414 of the structure whose address is the word at R5+4.
            // The value 1 skips the whole slot loop, including its final write to R5+38, and goes
            // straight to the follow-up call.
            ctx.R1 = Loads.Word((ctx.R5 + 4u));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33752760u);
            ctx.R0 = 414u;
            ctx.R0 = Loads.Halfword((ctx.R1 + ctx.R0));
            uint maskedSrc5 = ctx.R0;
            uint maskedDst5 = 1u;
            uint cmpRes5 = (maskedSrc5 - maskedDst5);
            ctx.Z = (cmpRes5 == 0u);
            ctx.C = (maskedSrc5 >= maskedDst5);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752638u, true);
                goto block_l19;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752416u, 1, true);
            // R4 is the slot index for a loop that runs slots 0 to 4 and closes at the increment
            // below.
            ctx.R4 = 0u;

        block_l4:
            NTRModern.ARM9.Scheduler.Cycles += (1u + CPUTiming.FetchCycles(33752416u, 6, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33752434u);
            if ((NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent))
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33752434u);
            }
            // R6 = 1 << R4 is this slot's bit. It is tested against the signed halfword at R5+38
            // here and later ORed into the mask at [SP+16].
            ctx.R0 = 38u;
            ctx.R6 = 1u;
            ctx.R0 = Loads.SignedHalfword((ctx.R5 + ctx.R0));
            ctx.R6 = Shifter.LSL(ctx.R6, ctx.R4 & 0xFFu);
            uint maskedSrc6 = (ctx.R0 & ctx.R6);
            ctx.Z = (maskedSrc6 == 0u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752458u, true);
            }
            else
            {
                // For a slot whose bit was set in the old mask, the helper gets R0 = [SP+12] and
                // R1 = the word at R5 + 16 + 4 × slot.
                NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752416u, 1, true) + CPUTiming.FetchCycles(33752448u, 5, true));
                ctx.R1 = (ctx.R4 << 2);
                uint maskedSrc7 = ctx.R5;
                uint maskedDst7 = ctx.R1;
                uint cmpRes7 = (maskedSrc7 + maskedDst7);
                ctx.N = ((int)(cmpRes7) < 0);
                ctx.Z = (cmpRes7 == 0u);
                ctx.C = (cmpRes7 < maskedSrc7);
                ctx.V = (((int)(((maskedSrc7 ^ cmpRes7) & (maskedDst7 ^ cmpRes7))) < 0));
                ctx.R1 = cmpRes7;
                ctx.R0 = Loads.Word((ctx.R13 + 12u));
                ctx.R1 = Loads.Word((ctx.R1 + 16u));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669888u, true);
                // R14 is the resume label plus one, so bit 0 is set; PushActiveCall receives the
                // label itself.
                ctx.R14 = 33752459u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33752458u);
                RecompiledFuncs.ARM9.Funcs.FUN_0201C300(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress after the call and TryResumeAt rejects this label,
                // the method returns at once. It does not run the epilogue below.
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752458u)) return;
                }
            }

        block_l5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752448u, 5, true);
            // This slot's entry is the word at [SP+20] + 4 × slot in the 20-byte record. A zero
            // entry skips all work for the slot, and its bit never enters the mask.
            ctx.R1 = Loads.Word((ctx.R13 + 20u));
            ctx.R0 = (ctx.R4 << 2);
            ctx.R1 = Loads.Word((ctx.R1 + ctx.R0));
            uint maskedSrc8 = ctx.R1;
            ctx.Z = (maskedSrc8 == 0u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752628u, true);
                goto block_l18;
            }

            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752448u, 6, true) + CPUTiming.FetchCycles(33752480u, 6, true));
            // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword of R6.
            // For the bits used here, 1 to 16, the value is unchanged.
            ctx.R2 = (ctx.R6 << 16);
            ctx.R3 = ((uint)((int)((int)(ctx.R2)) >> 16));
            ctx.R2 = Loads.Word((ctx.R13 + 16u));
            uint maskedSrc9 = ctx.R5;
            uint maskedDst9 = ctx.R0;
            uint cmpRes9 = (maskedSrc9 + maskedDst9);
            ctx.C = (cmpRes9 < maskedSrc9);
            ctx.V = (((int)(((maskedSrc9 ^ cmpRes9) & (maskedDst9 ^ cmpRes9))) < 0));
            // R7 = R5 + 4 × slot. The word at R7+16 is the slot's per-slot value passed to every
            // call below.
            ctx.R7 = cmpRes9;
            uint maskedSrc10 = ctx.R2;
            uint maskedDst10 = ctx.R3;
            uint cmpRes10 = (maskedSrc10 | maskedDst10);
            ctx.N = ((int)(cmpRes10) < 0);
            ctx.Z = (cmpRes10 == 0u);
            ctx.R2 = cmpRes10;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 16u), ctx.R2);
            // Call arguments: R0 = the slot word at R7+16, R1 = the entry, R2 = [SP+8], R3 = the
            // word at offset 44 from [SP+4].
            ctx.R3 = Loads.Word((ctx.R13 + 4u));
            ctx.R0 = Loads.Word((ctx.R7 + 16u));
            ctx.R2 = Loads.Word((ctx.R13 + 8u));
            ctx.R3 = Loads.Word((ctx.R3 + 44u));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669368u, true);
            ctx.R14 = 33752493u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33752492u);
            RecompiledFuncs.ARM9.Funcs.FUN_0201C0F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752492u)) return;
            }

        block_l6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752480u, 4, true);
            // Isolates bit 4 of the halfword at R5+36 by shifting left 27 and then right 31. When
            // that bit is set, both bitmap loops are skipped for this slot.
            ctx.R0 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 <<= 27;
            uint maskedSrc11 = (ctx.R0 >> 31);
            ctx.Z = (maskedSrc11 == 0u);
            ctx.R0 = maskedSrc11;
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752594u, true);
                goto block_l14;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752480u, 2, true);
            // Slots 0 and 1 walk the bitmap at R5+60 up to the byte at [SP+8]+23. Slots 2 to 4
            // walk the bitmap at R5+92 up to the byte at [SP+8]+24.
            uint maskedSrc12 = ctx.R4;
            uint maskedDst12 = 2u;
            ctx.C = (maskedSrc12 >= maskedDst12);
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752550u, true);
                goto block_l10;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752480u, 2, true);
            // R6 is the bit index, counting from 0.
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752540u, true);
            goto block_l9;

        block_l7:
            NTRModern.ARM9.Scheduler.Cycles += (1u + CPUTiming.FetchCycles(33752480u, 2, true) + CPUTiming.FetchCycles(33752512u, 9, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33752508u);
            if ((NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent))
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33752508u);
            }
            // Bit R6 of a bitmap stored as words: word index R6 >> 5, bit R6 & 31. For R6 = 37
            // that is bit 5 of the word at R5+64.
            ctx.R0 = 31u;
            uint maskedSrc13 = ctx.R6;
            uint maskedDst13 = 0u;
            uint cmpRes13 = (maskedSrc13 + maskedDst13);
            ctx.C = (cmpRes13 < maskedSrc13);
            ctx.R1 = cmpRes13;
            ctx.R1 &= ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFFu);
            ctx.R1 = ((uint)((int)(((int)(ctx.R6)) >> 5)));
            ctx.R1 <<= 2;
            ctx.R1 += ctx.R5;
            ctx.R1 = Loads.Word((ctx.R1 + 60u));
            uint maskedSrc14 = (ctx.R0 & ctx.R1);
            ctx.Z = (maskedSrc14 == 0u);
            // Set bits are passed over. For each clear bit the helper gets R0 = the slot word at
            // R7+16 and R1 = R6.
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752538u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752512u, 4, true);
                ctx.R0 = Loads.Word((ctx.R7 + 16u));
                uint maskedSrc15 = ctx.R6;
                uint maskedDst15 = 0u;
                uint cmpRes15 = (maskedSrc15 + maskedDst15);
                ctx.N = ((int)(cmpRes15) < 0);
                ctx.Z = (cmpRes15 == 0u);
                ctx.C = (cmpRes15 < maskedSrc15);
                ctx.V = (((int)(((maskedSrc15 ^ cmpRes15) & (maskedDst15 ^ cmpRes15))) < 0));
                ctx.R1 = cmpRes15;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669468u, true);
                ctx.R14 = 33752539u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33752538u);
                RecompiledFuncs.ARM9.Funcs.FUN_0201C15C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752538u)) return;
                }
            }

        block_l8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752512u, 1, true);
            ctx.R6 += 1u;

        block_l9:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752512u, 2, true) + CPUTiming.FetchCycles(33752544u, 2, true));
            // The bound is an unsigned byte, so a bound of 0 gives no passes. The signed less-than
            // test (N != V) continues while R6 is below the bound.
            ctx.R0 = Loads.Word((ctx.R13 + 8u));
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0 + 23u));
            uint maskedSrc16 = ctx.R6;
            uint maskedDst16 = ctx.R0;
            uint cmpRes16 = (maskedSrc16 - maskedDst16);
            ctx.N = ((int)(cmpRes16) < 0);
            ctx.V = (((int)(((maskedSrc16 ^ maskedDst16) & (maskedSrc16 ^ cmpRes16))) < 0));
            if ((ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752508u, true);
                goto block_l7;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752544u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752594u, true);
                goto block_l14;
            }

        block_l10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752544u, 2, true);
            // Second bit loop, same shape as the first but over the bitmap at R5+92 with its bound
            // at byte +24.
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752586u, true);
            goto block_l13;

        block_l11:
            NTRModern.ARM9.Scheduler.Cycles += (1u + CPUTiming.FetchCycles(33752544u, 11, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33752554u);
            if ((NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent))
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33752554u);
            }
            ctx.R0 = 31u;
            uint maskedSrc17 = ctx.R6;
            uint maskedDst17 = 0u;
            uint cmpRes17 = (maskedSrc17 + maskedDst17);
            ctx.C = (cmpRes17 < maskedSrc17);
            ctx.R1 = cmpRes17;
            ctx.R1 &= ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFFu);
            ctx.R1 = ((uint)((int)(((int)(ctx.R6)) >> 5)));
            ctx.R1 <<= 2;
            ctx.R1 += ctx.R5;
            // The bitmap base here is +92 instead of +60; index and bit are derived exactly as in
            // the first loop.
            ctx.R1 = Loads.Word((ctx.R1 + 92u));
            uint maskedSrc18 = (ctx.R0 & ctx.R1);
            ctx.Z = (maskedSrc18 == 0u);
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752584u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752576u, 4, true);
                ctx.R0 = Loads.Word((ctx.R7 + 16u));
                uint maskedSrc19 = ctx.R6;
                uint maskedDst19 = 0u;
                uint cmpRes19 = (maskedSrc19 + maskedDst19);
                ctx.N = ((int)(cmpRes19) < 0);
                ctx.Z = (cmpRes19 == 0u);
                ctx.C = (cmpRes19 < maskedSrc19);
                ctx.V = (((int)(((maskedSrc19 ^ cmpRes19) & (maskedDst19 ^ cmpRes19))) < 0));
                ctx.R1 = cmpRes19;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669468u, true);
                ctx.R14 = 33752585u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33752584u);
                RecompiledFuncs.ARM9.Funcs.FUN_0201C15C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752584u)) return;
                }
            }

        block_l12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752576u, 1, true);
            ctx.R6 += 1u;

        block_l13:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752576u, 4, true);
            ctx.R0 = Loads.Word((ctx.R13 + 8u));
            // When R6 reaches this byte, the loop ends and falls into the slot-3 check.
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0 + 24u));
            uint maskedSrc20 = ctx.R6;
            uint maskedDst20 = ctx.R0;
            uint cmpRes20 = (maskedSrc20 - maskedDst20);
            ctx.N = ((int)(cmpRes20) < 0);
            ctx.V = (((int)(((maskedSrc20 ^ maskedDst20) & (maskedSrc20 ^ cmpRes20))) < 0));
            if ((ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752554u, true);
                goto block_l11;
            }

        block_l14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752576u, 2, true);
            // Only slot 3 takes the extra step. It writes one of two constants into the word at
            // offset 12 of the slot word's target, chosen by bit 14 of the halfword at [SP+4]+10.
            // Other slots go straight to the last call.
            uint maskedSrc21 = ctx.R4;
            uint maskedDst21 = 3u;
            uint cmpRes21 = (maskedSrc21 - maskedDst21);
            ctx.N = ((int)(cmpRes21) < 0);
            ctx.Z = (cmpRes21 == 0u);
            ctx.C = (maskedSrc21 >= maskedDst21);
            ctx.V = (((int)(((maskedSrc21 ^ maskedDst21) & (maskedSrc21 ^ cmpRes21))) < 0));
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752620u, true);
                goto block_l17;
            }

            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752576u, 5, true) + CPUTiming.FetchCycles(33752608u, 1, true));
            ctx.R0 = Loads.Word((ctx.R13 + 4u));
            ctx.R1 = Loads.Halfword((ctx.R0 + 10u));
            ctx.R0 = 1u;
            uint maskedSrc22 = (ctx.R0 << 14);
            ctx.C = ((ctx.R0 & 0x40000) != 0u);
            ctx.R0 = maskedSrc22;
            uint maskedSrc23 = (ctx.R0 & ctx.R1);
            ctx.N = ((int)(maskedSrc23) < 0);
            ctx.Z = (maskedSrc23 == 0u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752614u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752608u, 2, true) + CPUTiming.ReadWordCycles(33752764u));
                // Bit 14 set selects this constant and skips the other assignment in the next
                // block.
                ctx.R1 = 33748797u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752616u, true);
                goto block_l16;
            }

        block_l15:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752608u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33752768u);
            // Bit 14 clear selects this constant.
            ctx.R1 = 33748801u;

        block_l16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752608u, 2, true);
            ctx.R0 = Loads.Word((ctx.R7 + 16u));
            // Stores the chosen constant at offset 12 of the address held in the slot word.
            NTRModern.ARM9.Memory.Write32((ctx.R0 + 12u), ctx.R1);

        block_l17:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752608u, 4, true);
            // Every slot with a nonzero entry ends with this call: R0 = [SP+12], R1 = the slot
            // word.
            ctx.R0 = Loads.Word((ctx.R13 + 12u));
            ctx.R1 = Loads.Word((ctx.R7 + 16u));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669736u, true);
            ctx.R14 = 33752629u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33752628u);
            RecompiledFuncs.ARM9.Funcs.FUN_0201C268(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752628u)) return;
            }

        block_l18:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752608u, 3, true);
            // The unsigned test stops the loop once R4 reaches 5, so slots 0 to 4 are visited.
            ctx.R4 += 1u;
            uint maskedSrc24 = ctx.R4;
            uint maskedDst24 = 5u;
            ctx.C = (maskedSrc24 >= maskedDst24);
            if ((!ctx.C))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752434u, true);
                goto block_l4;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752608u, 2, true);
            // The halfword at R5+38 is replaced by the collected mask. For example, nonzero
            // entries in slots 0 and 3 give 9. This write is skipped when the halfword at offset
            // 414 was 1.
            ctx.R0 = Loads.Word((ctx.R13 + 16u));
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 38u), (ushort)(ctx.R0));

        block_l19:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752608u, 1, true) + CPUTiming.FetchCycles(33752640u, 4, true));
            // Calls with R0 = the structure and R1 = its address plus 52, where the two scaled
            // values were stored. Both the loop exit and the offset-414 shortcut arrive here.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R5;
            uint maskedSrc25 = ctx.R1;
            uint maskedDst25 = 52u;
            uint cmpRes25 = (maskedSrc25 + maskedDst25);
            ctx.N = ((int)(cmpRes25) < 0);
            ctx.Z = (cmpRes25 == 0u);
            ctx.C = (cmpRes25 < maskedSrc25);
            ctx.V = (((int)(((maskedSrc25 ^ cmpRes25) & (maskedDst25 ^ cmpRes25))) < 0));
            ctx.R1 = cmpRes25;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33751360u, true);
            ctx.R14 = 33752649u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33752648u);
            RecompiledFuncs.ARM9.Funcs.FUN_02030140(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33752648u)) return;
            }

        block_l20:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752640u, 5, true) + CPUTiming.ReadWordCycles(33752772u));
            // R2 becomes 1 when the word at 34582528 + 12 is nonzero, and 0 otherwise.
            ctx.R0 = 34582528u;
            ctx.R2 = 1u;
            ctx.R0 = Loads.Word((ctx.R0 + 12u));
            uint maskedSrc26 = ctx.R0;
            ctx.Z = (maskedSrc26 == 0u);
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752660u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752640u, 1, true);
                ctx.R2 = 0u;
            }

        block_l21:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752640u, 6, true) + CPUTiming.FetchCycles(33752672u, 7, true));
            // Replaces bit 1 of the halfword at R5+36 with R2: the old bit is cleared with ~2,
            // then R2's bit 0 is shifted into bit 1. R2 = 1 turns 0x0010 into 0x0012.
            ctx.R1 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 = 2u;
            ctx.R1 &= (~ctx.R0);
            ctx.R0 = (ctx.R2 << 16);
            ctx.R0 >>= 16;
            ctx.R0 <<= 31;
            ctx.R0 >>= 30;
            ctx.R0 |= ctx.R1;
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 36u), (ushort)(ctx.R0));
            // The incoming R3 saved at [SP+0] gives bit 2 by the same nonzero test.
            ctx.R0 = Loads.Word((ctx.R13 + 0u));
            ctx.R2 = 1u;
            uint maskedSrc27 = ctx.R0;
            ctx.Z = (maskedSrc27 == 0u);
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752688u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752672u, 1, true);
                ctx.R2 = 0u;
            }

        block_l22:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752672u, 8, true) + CPUTiming.FetchCycles(33752704u, 15, true));
            // Same pattern as for bit 1; the shifts of 31 then 29 place R2's bit 0 in bit 2.
            ctx.R1 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 = 4u;
            ctx.R1 &= (~ctx.R0);
            ctx.R0 = (ctx.R2 << 16);
            ctx.R0 >>= 16;
            ctx.R0 <<= 31;
            ctx.R0 >>= 29;
            ctx.R0 |= ctx.R1;
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 36u), (ushort)(ctx.R0));
            // Bit 0 is always set and bit 3 always cleared, each by its own read-modify-write of
            // the halfword.
            ctx.R1 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 = 1u;
            ctx.R1 &= (~ctx.R0);
            ctx.R0 = 1u;
            ctx.R0 |= ctx.R1;
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 36u), (ushort)(ctx.R0));
            ctx.R1 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 = 8u;
            ctx.R1 &= (~ctx.R0);
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 36u), (ushort)(ctx.R1));
            // Bit 3 is set again if +52 equals +56, if the signed halfword at R5+38 is zero, or if
            // the word at +48 is zero. Only when all three are false does control skip to the
            // epilogue.
            ctx.R1 = Loads.Word((ctx.R5 + 52u));
            ctx.R0 = Loads.Word((ctx.R5 + 56u));
            uint maskedSrc28 = ctx.R1;
            uint maskedDst28 = ctx.R0;
            uint cmpRes28 = (maskedSrc28 - maskedDst28);
            ctx.Z = (cmpRes28 == 0u);
            ctx.C = (maskedSrc28 >= maskedDst28);
            ctx.V = (((int)(((maskedSrc28 ^ maskedDst28) & (maskedSrc28 ^ cmpRes28))) < 0));
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752748u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(33752704u, 1, true) + CPUTiming.FetchCycles(33752736u, 3, true));
                ctx.R0 = 38u;
                ctx.R0 = Loads.SignedHalfword((ctx.R5 + ctx.R0));
                uint maskedSrc29 = ctx.R0;
                uint maskedDst29 = 0u;
                uint cmpRes29 = (maskedSrc29 - maskedDst29);
                ctx.Z = (cmpRes29 == 0u);
                ctx.C = (maskedSrc29 >= maskedDst29);
                ctx.V = (((int)(((maskedSrc29 ^ maskedDst29) & (maskedSrc29 ^ cmpRes29))) < 0));
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752748u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752736u, 3, true);
                    ctx.R0 = Loads.Word((ctx.R5 + 48u));
                    uint maskedSrc30 = ctx.R0;
                    uint maskedDst30 = 0u;
                    uint cmpRes30 = (maskedSrc30 - maskedDst30);
                    ctx.N = ((int)(cmpRes30) < 0);
                    ctx.Z = (cmpRes30 == 0u);
                    ctx.C = (maskedSrc30 >= maskedDst30);
                    ctx.V = (((int)(((maskedSrc30 ^ maskedDst30) & (maskedSrc30 ^ cmpRes30))) < 0));
                    if ((!ctx.Z))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33752756u, true);
                        goto block_l24;
                    }
                }
            }

        block_l23:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33752736u, 4, true);
            // Sets bit 3 of the halfword at R5+36; the flags from the OR are not branched on.
            ctx.R1 = Loads.Halfword((ctx.R5 + 36u));
            ctx.R0 = 8u;
            uint maskedSrc31 = (ctx.R0 | ctx.R1);
            ctx.N = ((int)(maskedSrc31) < 0);
            ctx.Z = (maskedSrc31 == 0u);
            ctx.R0 = maskedSrc31;
            NTRModern.ARM9.Memory.Write16((ctx.R5 + 36u), (ushort)(ctx.R0));

        block_l24:
            uint tempNext;
            // The loop body runs once, because every path leaves it by goto or by throwing
            // JumpError.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += (1u + CPUTiming.FetchCycles(33752736u, 2, true));
                // Releases the six local words first, then pops R3–R7 and the return address from
                // the 24 bytes pushed on entry. This leaves SP at its entry value.
                ctx.R13 += 24u;
                uint addr24 = ctx.R13;
                uint addr25 = addr24;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr25);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr25 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr25 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr25 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr25 + 16u);
                tempNext = NTRModern.ARM9.Memory.Read32(addr25 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr25, 6, false);
                ctx.R13 = (addr24 + 24u);
                // Bit 0 of the popped address is passed to JumpCycles as its Thumb flag.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tempNext, (tempNext & 1u) != 0u);
                // A popped address equal to the entry link, with bit 0 ignored, is the normal
                // return to the caller.
                if (((tempNext & ~1u) == armCurrentLink))
                {
                    goto jump_resolved_l25;
                }

                uint target = (tempNext & ~1u);
                // Any other popped address that names a block of this method continues in that
                // block.
                switch (target)
                {
                    case 33752348: goto block_l0;
                    case 33752414: goto block_l1;
                    case 33752418: goto block_l2;
                    case 33752422: goto block_l3;
                    case 33752434: goto block_l4;
                    case 33752458: goto block_l5;
                    case 33752508: goto block_l7;
                    case 33752538: goto block_l8;
                    case 33752540: goto block_l9;
                    case 33752550: goto block_l10;
                    case 33752554: goto block_l11;
                    case 33752584: goto block_l12;
                    case 33752586: goto block_l13;
                    case 33752594: goto block_l14;
                    case 33752614: goto block_l15;
                    case 33752616: goto block_l16;
                    case 33752620: goto block_l17;
                    case 33752628: goto block_l18;
                    case 33752638: goto block_l19;
                    case 33752660: goto block_l21;
                    case 33752688: goto block_l22;
                    case 33752748: goto block_l23;
                    case 33752756: goto block_l24;
                }

                // An address in the 442 bytes starting at 33752334 that matches none of the cases
                // above raises JumpError, carrying 33752758 and the popped value.
                if (((tempNext & ~1u) - 33752334u < 442u))
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203050C", 33752758u, tempNext);
                }

                // Any other address leaves through IndirectJump. R14 is read before that call and
                // passed to TailJump together with the entry link.
                uint savedExitLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tempNext);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedExitLr, armCurrentLink);
                goto jump_resolved_l25;
            }
            while (true);

        // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, leaving all
        // other bits as they were.
        jump_resolved_l25:
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((tempNext & 0x1u) << 5)), 0xFF);
        }
    }
}
