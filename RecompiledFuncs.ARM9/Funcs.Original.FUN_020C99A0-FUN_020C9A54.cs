/*
 * Two bit-stream routines share one three-word state record: word 0 points to a byte buffer, word
 * 4 is a bit limit and word 8 is the running bit position. FUN_020C99A0 copies bits from a
 * separate source buffer into that buffer at the position. FUN_020C9A54 reads bits from the buffer
 * at the position and packs them into R0. In both, bits are taken most-significant-first within
 * each byte, and each bit advances the stored position by one. Each routine follows one pattern:
 * push registers, clamp the count, run the bit loop, then pop and return. The pop resolves the
 * return through the caller's link register, a label in this routine or an indirect jump. Block
 * entry adds fetch cycles to Scheduler.Cycles and lets pending events run.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Writes R1 bits from the byte buffer in R2 into the record at R0, starting at its
            /// position field. Inside the loop, R4 is the source bit index, R0 is the count, R6 is
            /// the record and R12 holds the address of the position field.
            /// </summary>
            public static void FUN_020C99A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C99A0u);
                // The caller's return address with the Thumb bit cleared; a popped return value
                // equal to this ends the routine as a plain return.
                uint fallbackArgs = (uint)(ctx.R14 & ~1);
                // When execution resumes part-way through this routine, the matching label is
                // entered directly, skipping the prologue and the register setup.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020c99b6u)) goto L_020c99b6;
                    if (Recomp.TakePendingResume(0x020c99c0u)) goto L_020c99c0;
                    if (Recomp.TakePendingResume(0x020c9a14u)) goto L_020c9a14;
                    if (Recomp.TakePendingResume(0x020c9a40u)) goto L_020c9a40;
                    if (Recomp.TakePendingResume(0x020c9a4eu)) goto L_020c9a4e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c99a0u, 9, true);
                Recomp.NoteBlock(ctx, 0x020c99a0u);
                // Pending scheduler events run here, once per block entry, after the block's fetch
                // cycles are counted.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020c99a0u);
                // Pushes R1–R7 and LR, 32 bytes in all, and lowers SP by the same amount. Slots 0
                // and 4 are reused below as scratch space.
                uint sp20 = ctx.R13;
                uint r13_20c99a4 = sp20 - 32;
                uint ptr20c99a4 = r13_20c99a4;
                Memory.Write32(ptr20c99a4, ctx.R1);
                Memory.Write32(ptr20c99a4 + 4, ctx.R2);
                Memory.Write32(ptr20c99a4 + 8, ctx.R3);
                Memory.Write32(ptr20c99a4 + 12, ctx.R4);
                Memory.Write32(ptr20c99a4 + 16, ctx.R5);
                Memory.Write32(ptr20c99a4 + 20, ctx.R6);
                Memory.Write32(ptr20c99a4 + 24, ctx.R7);
                Memory.Write32(ptr20c99a4 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr20c99a4, 8, true);
                ctx.R13 = sp20 - 32;
                // R6 takes the record, R0 takes the count, and R14 takes the source pointer; LR is
                // already saved, so R14 is free.
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R6 + 8);
                ctx.R14 = ctx.R2;
                ctx.R2 = Loads.Word(ctx.R6 + 4);
                // R1 = position + count, which is compared as a signed value against the limit at
                // +4.
                ctx.R1 += ctx.R0;
                uint t20c99b4_0 = ctx.R1;
                uint t20c99b4_1 = ctx.R2;
                uint t20c99b4_2 = t20c99b4_0 - t20c99b4_1;
                ctx.N = (int)t20c99b4_2 < 0;
                ctx.V = ((int)((t20c99b4_0 ^ t20c99b4_1) & (t20c99b4_0 ^ t20c99b4_2))) < 0;
                // A signed less-than (N != V) keeps the count unchanged; otherwise the two lines
                // below replace it.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c99b6u, true);
                    goto L_020c99b6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c99a0u, 2, true);
                // R0 becomes (limit − 1) − count. For example, limit 16 and count 4 give 11.
                ctx.R1 = ctx.R2 - 1;
                ctx.R0 = ctx.R1 - ctx.R0;
                L_020c99b6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c99a0u, 5, true);
                ctx.R1 = ctx.R6;
                ctx.R1 += 8;
                ctx.R4 = 0;
                // R12 keeps the address of the position field, so the loop can increment that
                // field in place.
                ctx.R12 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9a4eu, true);
                goto L_020c9a4e;
                L_020c99c0:;
                // Loop body head: the cycles cover the fetch plus two added cycles, and events are
                // checked on every iteration.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c99c0u, 16, true) + CPUTiming.FetchCycles(0x020c99e0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020c99c0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020c99c0u);
                // Signed division of R4 by 8, rounded toward zero: 7 is added first only when R4
                // is negative. For R4 = 10 the byte index is 1.
                ctx.R1 = (uint)((int)ctx.R4 >> 2);
                ctx.R1 = ctx.R1 >> 29;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R2 = (uint)((int)ctx.R1 >> 3);
                ctx.R1 = ctx.R14;
                // Source byte = R14[index]. R14 still holds the source pointer here.
                ctx.R3 = Memory.Read8(ctx.R1 + ctx.R2);
                // Signed R4 mod 8, computed from the low three bits with a sign correction. For R4
                // = 10 the offset is 2.
                ctx.R2 = ctx.R4 >> 31;
                ctx.R5 = ctx.R4 << 29;
                uint t20c99fc_0 = ctx.R5;
                uint t20c99fc_1 = ctx.R2;
                uint t20c99fc_2 = t20c99fc_0 - t20c99fc_1;
                ctx.C = t20c99fc_0 >= t20c99fc_1;
                ctx.R5 = t20c99fc_2;
                ctx.R1 = 29;
                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xff);
                ctx.R2 = ctx.R2 + ctx.R5;
                ctx.R1 = 7;
                // The shift is 7 − offset, so bit offset 0 is the byte's most significant bit. For
                // offset 2 the shift is 5.
                ctx.R1 = ctx.R1 - ctx.R2;
                uint t20c99f4_0 = ctx.R3;
                uint t20c99f4_1 = 0;
                uint t20c99f4_2 = t20c99f4_0 + t20c99f4_1;
                ctx.C = t20c99f4_2 < t20c99f4_0;
                ctx.R2 = t20c99f4_2;
                // R2 = (byte >> shift) & 1 decides below whether the destination bit is set or
                // cleared.
                ctx.R2 = Shifter.ASR(ctx.R2, ctx.R1 & 0xff);
                ctx.R1 = 1;
                uint t20c9a04_0 = ctx.R1 & ctx.R2;
                ctx.Z = t20c9a04_0 == 0;
                // The position is loaded before the branch so that both paths can compute the
                // destination byte from R1.
                ctx.R1 = Loads.Word(ctx.R6 + 8);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9a14u, true);
                    goto L_020c9a14;
                }
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c99e0u, 12, true) + CPUTiming.FetchCycles(0x020c9a00u, 10, true);
                // Destination byte index = position / 8, using the same rounding. R3 and R7 keep
                // the buffer base and index for the shared write-back.
                ctx.R2 = (uint)((int)ctx.R1 >> 2);
                ctx.R2 = ctx.R2 >> 29;
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R3 = Loads.Word(ctx.R6);
                ctx.R7 = (uint)((int)ctx.R2 >> 3);
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R7);
                ctx.R5 = ctx.R1 << 29;
                // The destination byte is parked in the stack slot that holds the pushed R1. That
                // slot is popped into R1 at exit, so R1 returns this scratch value if this path
                // ran.
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R1 >> 31;
                uint t20c9a30_0 = ctx.R5;
                uint t20c9a30_1 = ctx.R2;
                uint t20c9a30_2 = t20c9a30_0 - t20c9a30_1;
                ctx.C = t20c9a30_0 >= t20c9a30_1;
                ctx.R5 = t20c9a30_2;
                ctx.R1 = 29;
                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xff);
                ctx.R2 = ctx.R2 + ctx.R5;
                // The mask is 1 << (7 − position mod 8). For position 13 this is 1 << 2, which is
                // 0x04.
                ctx.R1 = 7;
                uint t20c9a4c_0 = ctx.R1;
                uint t20c9a4c_1 = ctx.R2;
                uint t20c9a4c_2 = t20c9a4c_0 - t20c9a4c_1;
                ctx.C = t20c9a4c_0 >= t20c9a4c_1;
                ctx.R2 = t20c9a4c_2;
                ctx.R1 = 1;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xff);
                // The shift pair keeps only the low 8 bits of the mask.
                ctx.R1 = ctx.R1 << 24;
                ctx.R2 = ctx.R1 >> 24;
                ctx.R1 = Loads.Word(ctx.R13);
                // Bit set: OR the mask into the destination byte.
                ctx.R1 = ctx.R1 | ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9a40u, true);
                goto L_020c9a40;
                L_020c9a14:;
                // Bit clear: the same destination address computation, using the stack slot of the
                // pushed R2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c9a00u, 6, true) + CPUTiming.FetchCycles(0x020c9a20u, 16, true);
                ctx.R2 = (uint)((int)ctx.R1 >> 2);
                ctx.R2 = ctx.R2 >> 29;
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R3 = Loads.Word(ctx.R6);
                ctx.R7 = (uint)((int)ctx.R2 >> 3);
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R7);
                ctx.R5 = ctx.R1 << 29;
                Memory.Write32(ctx.R13 + 4, ctx.R2);
                ctx.R2 = ctx.R1 >> 31;
                uint t20c99c0_0 = ctx.R5;
                uint t20c99c0_1 = ctx.R2;
                uint t20c99c0_2 = t20c99c0_0 - t20c99c0_1;
                ctx.C = t20c99c0_0 >= t20c99c0_1;
                ctx.R5 = t20c99c0_2;
                ctx.R1 = 29;
                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xff);
                ctx.R2 = ctx.R2 + ctx.R5;
                ctx.R1 = 7;
                uint t20c9a5c_0 = ctx.R1;
                uint t20c9a5c_1 = ctx.R2;
                uint t20c9a5c_2 = t20c9a5c_0 - t20c9a5c_1;
                ctx.C = t20c9a5c_0 >= t20c9a5c_1;
                ctx.R2 = t20c9a5c_2;
                ctx.R1 = 1;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xff);
                // The mask is inverted before truncation, so the AND below clears only the target
                // bit. For position 13 it becomes 0xFB.
                ctx.R1 = ~ctx.R1;
                ctx.R1 = ctx.R1 << 24;
                ctx.R2 = ctx.R1 >> 24;
                // The pushed-R2 slot is read back, so R2 returns this scratch byte at exit if this
                // path ran.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R1 & ctx.R2;
                L_020c9a40:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9a40u, 7, true);
                // Both paths meet here and store the updated byte at the buffer base plus the
                // index.
                Memory.Write8(ctx.R3 + ctx.R7, (byte)ctx.R1);
                ctx.R1 = ctx.R12;
                // The stored position is incremented through R12 on each copied bit, and R4
                // advances to the next source bit.
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R4 = ctx.R4 + 1;
                ctx.R2 = ctx.R1 + 1;
                ctx.R1 = ctx.R12;
                Memory.Write32(ctx.R1, ctx.R2);
                L_020c9a4e:;
                uint val20c9a74;
                // The do/while(false) runs once and only gives the normal return path a break
                // target.
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9a40u, 2, true);
                    uint t20c9a50_0 = ctx.R4;
                    uint t20c9a50_1 = ctx.R0;
                    uint t20c9a50_2 = t20c9a50_0 - t20c9a50_1;
                    ctx.N = (int)t20c9a50_2 < 0;
                    ctx.Z = t20c9a50_2 == 0;
                    ctx.C = t20c9a50_0 >= t20c9a50_1;
                    ctx.V = ((int)((t20c9a50_0 ^ t20c9a50_1) & (t20c9a50_0 ^ t20c9a50_2))) < 0;
                    // While index < count (signed), the loop goes back to the body. A count of
                    // zero or below skips it entirely.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c99c0u, true);
                        goto L_020c99c0;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c9a40u, 1, true);
                    // Pops R1–R7 and the saved LR, restoring SP by 32.
                    uint sp20c9a70 = ctx.R13;
                    uint r13_20c9a74 = sp20c9a70;
                    uint ptr20c9a74 = r13_20c9a74;
                    ctx.R1 = Memory.Read32(ptr20c9a74);
                    ctx.R2 = Memory.Read32(ptr20c9a74 + 4);
                    ctx.R3 = Memory.Read32(ptr20c9a74 + 8);
                    ctx.R4 = Memory.Read32(ptr20c9a74 + 12);
                    ctx.R5 = Memory.Read32(ptr20c9a74 + 16);
                    ctx.R6 = Memory.Read32(ptr20c9a74 + 20);
                    ctx.R7 = Memory.Read32(ptr20c9a74 + 24);
                    val20c9a74 = Memory.Read32(ptr20c9a74 + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr20c9a74, 8, false);
                    ctx.R13 = sp20c9a70 + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val20c9a74, (val20c9a74 & 1) != 0);
                    // A normal return to the caller leaves the loop and falls through to setting
                    // the Thumb state.
                    if ((val20c9a74 & ~1u) == fallbackArgs) break;
                    // A return address that lands on one of this routine's own labels continues
                    // there.
                    switch (val20c9a74 & ~1u)
                    {
                        case 0x020c99b6u: goto L_020c99b6;
                        case 0x020c99c0u: goto L_020c99c0;
                        case 0x020c9a14u: goto L_020c9a14;
                        case 0x020c9a40u: goto L_020c9a40;
                        case 0x020c9a4eu: goto L_020c9a4e;
                    }
                    // Any other address inside this routine's address span cannot be resumed and
                    // raises a jump error.
                    if ((val20c9a74 & ~1u) - 0x020c99a2u < 178) throw Recomp.JumpError("FUN_020C99A0", 0x020c9a52u, val20c9a74);
                    uint saveLR = ctx.R14;
                    // Addresses outside the routine go through the indirect jump, then the tail
                    // jump toward the saved caller.
                    Recomp.IndirectJump(ctx, val20c9a74);
                    Recomp.TailJump(ctx, saveLR, fallbackArgs);
                }
                while (false);
                // CPSR bit 5, the Thumb state, is set from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((val20c9a74 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Reads R1 bits from the record in R0, starting at its position field, and returns
            /// them right-aligned in R0, with the first bit read as the most significant. For
            /// example, a count of 3 with bits 1, 0, 1 gives 0xA0000000 &gt;&gt; 29, which is 5.
            /// Inside the loop, R7 is the record, R5 is the count, R4 is the index, R3 is the
            /// accumulator and R2 is the address of the position field.
            /// </summary>
            public static void FUN_020C9A54(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C9A54u);
                uint fallbackArgs = (uint)(ctx.R14 & ~1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020c9a68u)) goto L_020c9a68;
                    if (Recomp.TakePendingResume(0x020c9a72u)) goto L_020c9a72;
                    if (Recomp.TakePendingResume(0x020c9aaau)) goto L_020c9aaa;
                    if (Recomp.TakePendingResume(0x020c9ab6u)) goto L_020c9ab6;
                    if (Recomp.TakePendingResume(0x020c9abeu)) goto L_020c9abe;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9a40u, 6, true) + CPUTiming.FetchCycles(0x020c9a60u, 2, true);
                Recomp.NoteBlock(ctx, 0x020c9a54u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020c9a54u);
                // Pushes R3–R7 and LR, 24 bytes in all, and lowers SP by 24.
                uint sp20 = ctx.R13;
                uint r13_20c9a60 = sp20 - 24;
                uint ptr20c9a60 = r13_20c9a60;
                Memory.Write32(ptr20c9a60, ctx.R3);
                Memory.Write32(ptr20c9a60 + 4, ctx.R4);
                Memory.Write32(ptr20c9a60 + 8, ctx.R5);
                Memory.Write32(ptr20c9a60 + 12, ctx.R6);
                Memory.Write32(ptr20c9a60 + 16, ctx.R7);
                Memory.Write32(ptr20c9a60 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr20c9a60, 6, true);
                ctx.R13 = sp20 - 24;
                ctx.R7 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R7 + 8);
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R7 + 4);
                // R0 = position + count, compared as a signed value against the limit at +4.
                ctx.R0 = ctx.R0 + ctx.R5;
                uint t20c9a6e_0 = ctx.R0;
                uint t20c9a6e_1 = ctx.R1;
                uint t20c9a6e_2 = t20c9a6e_0 - t20c9a6e_1;
                ctx.N = (int)t20c9a6e_2 < 0;
                ctx.V = ((int)((t20c9a6e_0 ^ t20c9a6e_1) & (t20c9a6e_0 ^ t20c9a6e_2))) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9a68u, true);
                    goto L_020c9a68;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9a60u, 2, true);
                // When the sum is not below the limit, R5 becomes (limit − 1) − count.
                ctx.R0 = ctx.R1 - 1;
                ctx.R5 = ctx.R0 - ctx.R5;
                L_020c9a68:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9a60u, 5, true);
                ctx.R2 = ctx.R7;
                // The accumulator R3 and the index R4 both start at zero.
                ctx.R3 = 0;
                ctx.R4 = 0;
                ctx.R2 = ctx.R2 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9abeu, true);
                goto L_020c9abe;
                L_020c9a72:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c9a60u, 7, true) + CPUTiming.FetchCycles(0x020c9a80u, 15, true);
                Recomp.NoteBlock(ctx, 0x020c9a72u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020c9a72u);
                ctx.R0 = Loads.Word(ctx.R7 + 8);
                // The position and the buffer base are reloaded on each iteration, because the
                // position field changes after every bit.
                ctx.R1 = Loads.Word(ctx.R7);
                // Byte index = position / 8 and bit offset = position mod 8, with signed rounding
                // toward zero.
                ctx.R6 = (uint)((int)ctx.R0 >> 2);
                ctx.R6 = ctx.R6 >> 29;
                ctx.R6 = ctx.R0 + ctx.R6;
                ctx.R6 = (uint)((int)ctx.R6 >> 3);
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R6);
                ctx.R6 = ctx.R0 >> 31;
                ctx.R0 = ctx.R0 << 29;
                // R14 holds the fetched byte as scratch; LR was already pushed.
                ctx.R14 = ctx.R1;
                uint t20c9a88_0 = ctx.R0;
                uint t20c9a88_1 = ctx.R6;
                uint t20c9a88_2 = t20c9a88_0 - t20c9a88_1;
                ctx.C = t20c9a88_0 >= t20c9a88_1;
                ctx.R0 = t20c9a88_2;
                ctx.R1 = 29;
                ctx.R0 = Shifter.ROR(ctx.R0, ctx.R1 & 0xff);
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R0 = 7;
                ctx.R1 = ctx.R0 - ctx.R1;
                ctx.R0 = ctx.R14;
                uint t20c9a7c_0 = ctx.R0;
                uint t20c9a7c_1 = 0;
                uint t20c9a7c_2 = t20c9a7c_0 + t20c9a7c_1;
                ctx.C = t20c9a7c_2 < t20c9a7c_0;
                ctx.R6 = t20c9a7c_2;
                // The byte is shifted right by 7 − offset, so the selected bit lands in bit 0 and
                // is tested against 1.
                ctx.R6 = Shifter.ASR(ctx.R6, ctx.R1 & 0xff);
                ctx.R0 = 1;
                uint t20c9a8c_0 = ctx.R0 & ctx.R6;
                ctx.Z = t20c9a8c_0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9aaau, true);
                    goto L_020c9aaa;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c9a80u, 1, true) + CPUTiming.FetchCycles(0x020c9aa0u, 5, true);
                // A set bit goes into accumulator bit 31 − index, so the first bit read ends up
                // highest.
                ctx.R0 = 31;
                uint t20c9ac0_0 = ctx.R0;
                uint t20c9ac0_1 = ctx.R4;
                uint t20c9ac0_2 = t20c9ac0_0 - t20c9ac0_1;
                ctx.C = t20c9ac0_0 >= t20c9ac0_1;
                ctx.R1 = t20c9ac0_2;
                ctx.R0 = 1;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
                ctx.R3 = ctx.R3 | ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ab6u, true);
                goto L_020c9ab6;
                L_020c9aaa:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c9aa0u, 6, true);
                ctx.R0 = 31;
                uint t20c9a9c_0 = ctx.R0;
                uint t20c9a9c_1 = ctx.R4;
                uint t20c9a9c_2 = t20c9a9c_0 - t20c9a9c_1;
                ctx.C = t20c9a9c_0 >= t20c9a9c_1;
                ctx.R1 = t20c9a9c_2;
                ctx.R0 = 1;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
                // A clear bit clears accumulator bit 31 − index.
                ctx.R0 = ~ctx.R0;
                ctx.R3 = ctx.R3 & ctx.R0;
                L_020c9ab6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9aa0u, 4, true);
                // The stored position is incremented through R2 on each bit read, and the index
                // advances.
                ctx.R0 = Loads.Word(ctx.R2);
                ctx.R4 = ctx.R4 + 1;
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R2, ctx.R0);
                L_020c9abe:;
                uint val20c9ae0;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c9aa0u, 1, true) + CPUTiming.FetchCycles(0x020c9ac0u, 1, true);
                    uint t20c9ac4_0 = ctx.R4;
                    uint t20c9ac4_1 = ctx.R5;
                    uint t20c9ac4_2 = t20c9ac4_0 - t20c9ac4_1;
                    ctx.N = (int)t20c9ac4_2 < 0;
                    ctx.V = ((int)((t20c9ac4_0 ^ t20c9ac4_1) & (t20c9ac4_0 ^ t20c9ac4_2))) < 0;
                    // While index < count (signed), the loop reads the next bit.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9a72u, true);
                        goto L_020c9a72;
                    }
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c9ac0u, 5, true);
                    ctx.R0 = 32;
                    // R0 = accumulator >> (32 − count) right-aligns the collected bits. The flags
                    // follow the shifted result.
                    ctx.R1 = ctx.R0 - ctx.R5;
                    uint t20c9ad4_0 = ctx.R3;
                    uint t20c9ad4_1 = 0;
                    uint t20c9ad4_2 = t20c9ad4_0 + t20c9ad4_1;
                    ctx.C = t20c9ad4_2 < t20c9ad4_0;
                    ctx.V = ((int)((t20c9ad4_0 ^ t20c9ad4_2) & (t20c9ad4_1 ^ t20c9ad4_2))) < 0;
                    ctx.R0 = t20c9ad4_2;
                    uint val20c9ad4 = Shifter.LSR(ctx.R0, ctx.R1 & 0xff);
                    ctx.N = (int)val20c9ad4 < 0;
                    ctx.Z = val20c9ad4 == 0;
                    ctx.C = Shifter.LSRCarry(ctx.R0, ctx.R1 & 0xff, ctx.C);
                    ctx.R0 = val20c9ad4;
                    uint sp20c9adc = ctx.R13;
                    uint r13_20c9ae0 = sp20c9adc;
                    uint ptr20c9ae0 = r13_20c9ae0;
                    // Pops R3–R7 and the return address, restoring SP by 24. R0 keeps the result.
                    ctx.R3 = Memory.Read32(ptr20c9ae0);
                    ctx.R4 = Memory.Read32(ptr20c9ae0 + 4);
                    ctx.R5 = Memory.Read32(ptr20c9ae0 + 8);
                    ctx.R6 = Memory.Read32(ptr20c9ae0 + 12);
                    ctx.R7 = Memory.Read32(ptr20c9ae0 + 16);
                    val20c9ae0 = Memory.Read32(ptr20c9ae0 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr20c9ae0, 6, false);
                    ctx.R13 = sp20c9adc + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val20c9ae0, (val20c9ae0 & 1) != 0);
                    // A normal return to the caller leaves the loop. Other addresses are handled
                    // like in FUN_020C99A0.
                    if ((val20c9ae0 & ~1u) == fallbackArgs) break;
                    switch (val20c9ae0 & ~1u)
                    {
                        case 0x020c9a68u: goto L_020c9a68;
                        case 0x020c9a72u: goto L_020c9a72;
                        case 0x020c9aaau: goto L_020c9aaa;
                        case 0x020c9ab6u: goto L_020c9ab6;
                        case 0x020c9abeu: goto L_020c9abe;
                    }
                    // Any other address inside this routine's span cannot be resumed and raises a
                    // jump error.
                    if ((val20c9ae0 & ~1u) - 0x020c9a56u < 118) throw Recomp.JumpError("FUN_020C9A54", 0x020c9acau, val20c9ae0);
                    uint saveLR = ctx.R14;
                    Recomp.IndirectJump(ctx, val20c9ae0);
                    Recomp.TailJump(ctx, saveLR, fallbackArgs);
                }
                while (false);
                // The Thumb state comes from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((val20c9ae0 & 1) << 5), 0xff);
            }
        }
    }
}
