/*
 * Five routines that operate on a shared RecompContext, Memory and Scheduler, each taking an index
 * in R0 and writing entries into tables whose bases come from fixed words. Every routine first
 * notes its entry, charges base cycles and handles due events before touching memory; those with
 * resume labels skip this prologue when re-entered after an unwind. All but FUN_037FF0A0 push
 * registers on the emulated stack, then pop the saved R14 into R3 and dispatch on it: it either
 * matches the entry return address and returns normally, re-enters a label in the same method,
 * raises a jump error, or goes through IndirectJump and TailJump. FUN_037FEF3C, FUN_037FEFB4 and
 * FUN_037FF04C share a gated call to FUN_037FF1B4, whose R0 result becomes a packed field. The
 * halfword and word slots are 16 bytes apart per index.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an index in R0, values in R1, R2 and R3, and two words the caller left on the
            /// stack. It stores two bytes in byte tables at that index, then writes a packed word
            /// and a derived halfword into the index's 16-byte slot.
            /// </summary>
            public static void FUN_037FEF3C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FEF3C);
                // This is the return address with bit 0 cleared. The popped target is compared
                // against it at the end to tell a plain return from any other jump.
                uint __return = ctx.R14 & ~1u;
                // After an unwind, execution re-enters at the matching label instead of the top,
                // skipping the prologue. Registers and stack are taken as they stand in ctx.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FEF56)) goto goto_37FEF56;
                    if (Recomp.TakePendingResume(0x037FEF74)) goto goto_37FEF74;
                    if (Recomp.TakePendingResume(0x037FEF76)) goto goto_37FEF76;
                }
                // The event check runs once per entry, before any memory access. Resume labels do
                // not repeat it.
                Scheduler.Cycles += 32;
                Recomp.NoteBlock(ctx, 0x037FEF3C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEF3C);
                // Pushes R3–R7 and R14 as six words at R13-24, lowest register at the lowest
                // address. R13 is lowered only after the stores, and the SequentialSaving value is
                // taken back off the cycle count.
                uint temp_r13 = ctx.R13;
                uint temp_r13_1 = temp_r13 - 24;
                Memory.Write32(temp_r13_1, ctx.R3);
                Memory.Write32(temp_r13_1 + 4, ctx.R4);
                Memory.Write32(temp_r13_1 + 8, ctx.R5);
                Memory.Write32(temp_r13_1 + 12, ctx.R6);
                Memory.Write32(temp_r13_1 + 16, ctx.R7);
                Memory.Write32(temp_r13_1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 6);
                ctx.R13 = temp_r13 - 24u;
                // R6 keeps the caller's R1, R1 takes the caller's R2 and R7 keeps R3. After the
                // push, R13+24 and R13+28 are the caller's first and second stacked words.
                ctx.R6 = ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 28);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FEF9C);
                ctx.R7 = ctx.R3;
                // The low byte of the second stacked word goes to the first byte table at base+R0,
                // one byte per index.
                Memory.Write8(ctx.R2 + ctx.R0, (byte)(ctx.R5 & 0xffu)); // strb r5, [r2, r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FEFA0);
                // R4 = index*16 is the slot offset used by the final word and halfword stores; for
                // example, index 3 gives 0x30.
                ctx.R4 = ctx.R0 << 4;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                uint temp_r2 = ctx.R2;
                // Subtracting zero cannot overflow, so V is always false here. N != V therefore
                // holds exactly when the loaded word is negative as a signed value.
                uint temp_r0 = (temp_r2 - 0u);
                ctx.N = ((int)(temp_r0)) < 0;
                ctx.V = (int)(((temp_r2 ^ 0u) & (temp_r2 ^ temp_r0))) < 0;
                // A negative global keeps the second stacked word in R5. Zero or positive replaces
                // R5 with the global, which then becomes the field shifted to bit 16.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    ctx.R5 = ctx.R2;
                }
                goto_37FEF56:
                Scheduler.Cycles += 18;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FEFA4);
                // The low byte of the caller's R2 goes to the second byte table at base+R0.
                Memory.Write8(ctx.R2 + ctx.R0, (byte)(ctx.R1 & 0xffu)); // strb r1, [r2, r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FEFA8);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                uint temp_r2_1 = ctx.R2;
                uint temp_r0_1 = (temp_r2_1 - 0u);
                ctx.N = ((int)(temp_r0_1)) < 0;
                ctx.Z = (temp_r0_1) == 0;
                ctx.C = (temp_r2_1) >= 0u;
                ctx.V = (int)(((temp_r2_1 ^ 0u) & (temp_r2_1 ^ temp_r0_1))) < 0;
                // If this second global is zero or negative, the caller's R2 is packed unchanged
                // and FUN_037FF1B4 is not called.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FEF76;
                }
                Scheduler.Cycles += 14;
                ctx.R2 = 0x00000001u;
                // Computes 1 << index, using only the low byte of R0 as the shift amount, as in a
                // register-specified shift; index 5 gives 0x20.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xffu);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FEFAC);
                // The call happens only when the mask word at 0x037FEFAC has the index's bit set.
                uint temp_r0_2 = ctx.R0 & ctx.R2;
                ctx.Z = (temp_r0_2) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FEF76;
                }
                Scheduler.Cycles += 8;
                // FUN_037FF1B4 gets R0 = caller's R2 and R1 = R5. Adding zero only sets flags,
                // leaving C and V false.
                ctx.R0 = ctx.R1;
                uint temp_r5 = ctx.R5;
                uint temp_r5_1 = 0u;
                uint temp_r1 = temp_r5 + temp_r5_1;
                ctx.N = ((int)(temp_r1)) < 0;
                ctx.Z = (temp_r1) == 0;
                ctx.C = (temp_r1) < temp_r5;
                ctx.V = (int)(((temp_r5 ^ temp_r1) & (temp_r5_1 ^ temp_r1))) < 0;
                ctx.R1 = temp_r1;
                Scheduler.Cycles += 4;
                // R14 is set to the next address with bit 0 set, marking a Thumb-state return. The
                // active-call push and pop bracket the call; if unwinding cannot resume here, the
                // method returns at once, leaving its stack frame in place.
                ctx.R14 = 0x037FEF75u; // lr
                Recomp.PushActiveCall(0x37FEF74);
                FUN_037FF1B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FEF74)) return;
                goto_37FEF74:
                Scheduler.Cycles += 2;
                // FUN_037FF1B4's R0 result replaces the value packed into the low field.
                ctx.R1 = ctx.R0;
                uint temp_r3, temp_r3_1;
                goto_37FEF76:
                do
                {
                    Scheduler.Cycles += 46;
                    ctx.R2 = 6u;
                    // Builds R0 = 6<<28 | R6<<24 | R5<<16 | R7<<8 | R1 with plain ORs and no
                    // masking, so a wider value overlaps the next field. For example, R6=2,
                    // R5=0x7F, R7=0x40, R1=0x10 give 0x627F4010.
                    ctx.R3 = ctx.R6 << 24;
                    ctx.R2 = ctx.R2 << 28;
                    ctx.R3 = ctx.R3 | ctx.R2;
                    ctx.R2 = ctx.R5 << 16;
                    ctx.R0 = ctx.R7 << 8;
                    ctx.R2 = ctx.R2 | ctx.R3;
                    ctx.R0 = ctx.R0 | ctx.R2;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    // R1 is the slot base from the fixed word and R2 is the first stacked word.
                    // The packed word is stored at base + index*16.
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037FEFB0);
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24);
                    Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                    // The halfword at base+8+index*16 is (base<<6) minus the first stacked word,
                    // kept to its low 16 bits.
                    ctx.R0 = ctx.R1 << 6;
                    ctx.R0 = ctx.R0 - ctx.R2;
                    uint temp_r1_1 = ctx.R1;
                    uint temp_r2_2 = 8u;
                    uint temp_r1_2 = temp_r1_1 + temp_r2_2;
                    ctx.N = ((int)(temp_r1_2)) < 0;
                    ctx.Z = (temp_r1_2) == 0;
                    ctx.C = (temp_r1_2) < temp_r1_1;
                    ctx.V = (int)(((temp_r1_1 ^ temp_r1_2) & (temp_r2_2 ^ temp_r1_2))) < 0;
                    ctx.R1 = temp_r1_2;
                    Memory.Write16(ctx.R4 + ctx.R1, (ushort)(ctx.R0 & 0xffff)); // strh r0, [r4, r1]
                    uint temp_r13_2 = ctx.R13;
                    uint temp_r13_3 = temp_r13_2;
                    // Restores the caller's R3–R7 from the five lowest saved words. The sixth
                    // word, the saved R14, is then popped into R3 as the return target.
                    ctx.R3 = Memory.Read32(temp_r13_3);
                    ctx.R4 = Memory.Read32(temp_r13_3 + 4);
                    ctx.R5 = Memory.Read32(temp_r13_3 + 8);
                    ctx.R6 = Memory.Read32(temp_r13_3 + 12);
                    ctx.R7 = Memory.Read32(temp_r13_3 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 5);
                    ctx.R13 = temp_r13_2 + 20u;
                    uint temp_r13_4 = ctx.R13;
                    uint temp_r13_5 = temp_r13_4;
                    ctx.R3 = Memory.Read32(temp_r13_5);
                    ctx.R13 = temp_r13_4 + 4;
                    temp_r3 = ctx.R3;
                    // JumpCycles is charged with the target and whether its bit 0 selects Thumb
                    // state, before the target is classified.
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r3, (temp_r3 & 1u) != 0u);
                    // A target equal to the entry return address exits normally. 0x037FEF56 jumps
                    // to its label, and 0x037FEF76 repeats the loop.
                    if ((temp_r3 & ~1u) == __return) goto goto_37FEF82;
                    temp_r3_1 = temp_r3 & ~1u;
                    if (temp_r3_1 == 0x037FEF56) goto goto_37FEF56;
                }
                while (temp_r3_1 == 0x037FEF76);
                // Any other target from 0x037FEF3E to 0x037FEF9B is inside this method but is no
                // known label, so it raises a jump error. Targets outside this range are handed to
                // IndirectJump, then TailJump with the saved R14 and the entry return address.
                if ((temp_r3 & ~1u) - 0x037FEF3E < 94u) throw Recomp.JumpError("FUN_037FEF3C", 0x37FEF9A, temp_r3);
                uint __i = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r3);
                Recomp.TailJump(ctx, __i, __return);
            goto_37FEF82:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_r3 & 1u) << 5, 0xFF); // bx lr
            }

            /// <summary>
            /// Takes an index in R0, values in R1, R2 and R3, and one stacked word, which becomes
            /// R5. R6 is the caller's R2 and R7 the caller's R3. The packed word has no field at
            /// bits 24–27, and the halfword subtracts R7 rather than a stacked word.
            /// </summary>
            public static void FUN_037FEFB4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FEFB4);
                uint __return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FEFCC)) goto goto_37FEFCC;
                    if (Recomp.TakePendingResume(0x037FEFEA)) goto goto_37FEFEA;
                    if (Recomp.TakePendingResume(0x037FEFEC)) goto goto_37FEFEC;
                }
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x037FEFB4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEFB4);
                uint temp_r13 = ctx.R13;
                uint temp_r13_1 = temp_r13 - 24;
                Memory.Write32(temp_r13_1, ctx.R3);
                Memory.Write32(temp_r13_1 + 4, ctx.R4);
                Memory.Write32(temp_r13_1 + 8, ctx.R5);
                Memory.Write32(temp_r13_1 + 12, ctx.R6);
                Memory.Write32(temp_r13_1 + 16, ctx.R7);
                Memory.Write32(temp_r13_1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 6);
                ctx.R13 = temp_r13 - 24u;
                ctx.R6 = ctx.R2;
                // After the six-word push, R13+24 is the caller's first stacked word.
                ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FF00C);
                ctx.R7 = ctx.R3;
                Memory.Write8(ctx.R2 + ctx.R0, (byte)(ctx.R5 & 0xffu)); // strb r5, [r2, r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FF010);
                ctx.R4 = ctx.R0 << 4;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                uint temp_r2 = ctx.R2;
                uint temp_r0 = (temp_r2 - 0u);
                ctx.N = ((int)(temp_r0)) < 0;
                ctx.V = (int)(((temp_r2 ^ 0u) & (temp_r2 ^ temp_r0))) < 0;
                // Same sign test as FUN_037FEF3C: a negative global keeps the stacked word in R5,
                // and zero or positive replaces it with the global.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    ctx.R5 = ctx.R2;
                }
                goto_37FEFCC:
                Scheduler.Cycles += 18;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FF014);
                // The low byte of the caller's R1 goes to the second byte table at base+R0.
                Memory.Write8(ctx.R2 + ctx.R0, (byte)(ctx.R1 & 0xffu)); // strb r1, [r2, r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FF018);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                uint temp_r2_1 = ctx.R2;
                uint temp_r0_1 = (temp_r2_1 - 0u);
                ctx.N = ((int)(temp_r0_1)) < 0;
                ctx.Z = (temp_r0_1) == 0;
                ctx.C = (temp_r2_1) >= 0u;
                ctx.V = (int)(((temp_r2_1 ^ 0u) & (temp_r2_1 ^ temp_r0_1))) < 0;
                // A zero or negative second global skips the call, so the caller's R1 is packed
                // unchanged.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FEFEC;
                }
                Scheduler.Cycles += 14;
                ctx.R2 = 0x00000001u;
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xffu);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF01C);
                uint temp_r0_2 = ctx.R0 & ctx.R2;
                ctx.Z = (temp_r0_2) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FEFEC;
                }
                Scheduler.Cycles += 8;
                // FUN_037FF1B4 gets R0 = caller's R1 and R1 = R5, and its R0 result becomes the
                // low field.
                ctx.R0 = ctx.R1;
                uint temp_r5 = ctx.R5;
                uint temp_r5_1 = 0u;
                uint temp_r1 = temp_r5 + temp_r5_1;
                ctx.N = ((int)(temp_r1)) < 0;
                ctx.Z = (temp_r1) == 0;
                ctx.C = (temp_r1) < temp_r5;
                ctx.V = (int)(((temp_r5 ^ temp_r1) & (temp_r5_1 ^ temp_r1))) < 0;
                ctx.R1 = temp_r1;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FEFEBu; // lr
                Recomp.PushActiveCall(0x37FEFEA);
                FUN_037FF1B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FEFEA)) return;
                goto_37FEFEA:
                Scheduler.Cycles += 2;
                ctx.R1 = ctx.R0;
                uint temp_r3, temp_r3_1;
                goto_37FEFEC:
                do
                {
                    Scheduler.Cycles += 38;
                    // Builds R0 = 6<<28 | R5<<16 | R6<<8 | R1 without masking; for example,
                    // R5=0x7F, R6=0x40, R1=0x10 give 0x607F4010.
                    ctx.R0 = 6u;
                    ctx.R2 = ctx.R5 << 16;
                    ctx.R0 = ctx.R0 << 28;
                    ctx.R2 = ctx.R2 | ctx.R0;
                    ctx.R0 = ctx.R6 << 8;
                    ctx.R0 = ctx.R0 | ctx.R2;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037FF020);
                    Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                    // The halfword at base+8+index*16 is (base<<6) minus the caller's R3,
                    // truncated to 16 bits.
                    ctx.R0 = ctx.R1 << 6;
                    ctx.R0 = ctx.R0 - ctx.R7;
                    uint temp_r1_1 = ctx.R1;
                    uint temp_r2_2 = 8u;
                    uint temp_r1_2 = temp_r1_1 + temp_r2_2;
                    ctx.N = ((int)(temp_r1_2)) < 0;
                    ctx.Z = (temp_r1_2) == 0;
                    ctx.C = (temp_r1_2) < temp_r1_1;
                    ctx.V = (int)(((temp_r1_1 ^ temp_r1_2) & (temp_r2_2 ^ temp_r1_2))) < 0;
                    ctx.R1 = temp_r1_2;
                    Memory.Write16(ctx.R4 + ctx.R1, (ushort)(ctx.R0 & 0xffff)); // strh r0, [r4, r1]
                    uint temp_r13_2 = ctx.R13;
                    uint temp_r13_3 = temp_r13_2;
                    // Restores R3–R7, then pops the saved R14 into R3 as the return target.
                    ctx.R3 = Memory.Read32(temp_r13_3);
                    ctx.R4 = Memory.Read32(temp_r13_3 + 4);
                    ctx.R5 = Memory.Read32(temp_r13_3 + 8);
                    ctx.R6 = Memory.Read32(temp_r13_3 + 12);
                    ctx.R7 = Memory.Read32(temp_r13_3 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 5);
                    ctx.R13 = temp_r13_2 + 20u;
                    uint temp_r13_4 = ctx.R13;
                    uint temp_r13_5 = temp_r13_4;
                    ctx.R3 = Memory.Read32(temp_r13_5);
                    ctx.R13 = temp_r13_4 + 4;
                    temp_r3 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r3, (temp_r3 & 1u) != 0u);
                    // 0x037FEFCC and 0x037FEFEC re-enter their labels. Other targets from
                    // 0x037FEFB6 to 0x037FF00B raise a jump error.
                    if ((temp_r3 & ~1u) == __return) goto goto_37FF000;
                    temp_r3_1 = temp_r3 & ~1u;
                    if (temp_r3_1 == 0x037FEFCC) goto goto_37FEFCC;
                }
                while (temp_r3_1 == 0x037FEFEC);
                if ((temp_r3 & ~1u) - 0x037FEFB6 < 86u) throw Recomp.JumpError("FUN_037FEFB4", 0x37FF00A, temp_r3);
                uint __i = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r3);
                Recomp.TailJump(ctx, __i, __return);
            goto_37FF000:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_r3 & 1u) << 5, 0xFF); // bx lr
            }

            /// <summary>
            /// Does a read-modify-write of the word at base + index*16, keeping only the bits set
            /// in the mask word at 0x037FF048 and then setting bit 15 if R1 bit 0 is set. For
            /// example, R1=1 stores (old &amp; mask) | 0x8000, and R1=0 stores old &amp; mask.
            /// </summary>
            public static void FUN_037FF024(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF024);
                uint __return = ctx.R14 & ~1u;
                // The only resume point is the store, which relies on R2, R3 and R4 already
                // holding base, value and offset in ctx.
                if (Recomp.HasPendingResume)
                    if (Recomp.TakePendingResume(0x037FF03A)) goto goto_37FF03A;
                Scheduler.Cycles += 24;
                Recomp.NoteBlock(ctx, 0x037FF024);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FF024);
                uint temp_r13 = ctx.R13;
                uint temp_r13_1 = temp_r13 - 8;
                Memory.Write32(temp_r13_1, ctx.R4);
                Memory.Write32(temp_r13_1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 2);
                ctx.R13 = temp_r13 - 8u;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FF044);
                uint temp_r0 = ctx.R0 << 4;
                // C mirrors bit 28 of R0, the last bit shifted out by the shift of 4.
                ctx.C = (ctx.R0 & 0x10000000u) != 0u;
                ctx.R4 = temp_r0;
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R4 + ctx.R2);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF048);
                ctx.R3 = ctx.R3 & ctx.R0;
                ctx.R0 = 0x00000001u;
                uint temp_r0_1 = ctx.R1 & ctx.R0;
                ctx.N = ((int)(temp_r0_1)) < 0;
                ctx.Z = (temp_r0_1) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    // R0 is 1 here, so the shift gives 0x8000 and C, bit 17 of 1, is false.
                    uint temp_r0_2 = ctx.R0 << 15;
                    ctx.C = (ctx.R0 & 0x20000u) != 0u;
                    ctx.R0 = temp_r0_2;
                    uint temp_r3_1 = ctx.R3 | ctx.R0;
                    ctx.N = ((int)(temp_r3_1)) < 0;
                    ctx.Z = (temp_r3_1) == 0;
                    ctx.R3 = temp_r3_1;
                }
                goto_37FF03A:
                Scheduler.Cycles += 12;
                Memory.Write32(ctx.R4 + ctx.R2, ctx.R3);
                uint temp_r13_2 = ctx.R13;
                uint temp_r13_3 = temp_r13_2;
                // Pops R4, then the saved R14 into R3 as the return target.
                ctx.R4 = Memory.Read32(temp_r13_3);
                ctx.R13 = temp_r13_2 + 4u;
                uint temp_r13_4 = ctx.R13;
                uint temp_r13_5 = temp_r13_4;
                ctx.R3 = Memory.Read32(temp_r13_5);
                ctx.R13 = temp_r13_4 + 4;
                uint temp_r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r3, (temp_r3 & 1u) != 0u);
                if ((temp_r3 & ~1u) == __return) goto goto_37FF056;
                if ((temp_r3 & ~1u) == 0x037FF03A) goto goto_37FF03A;
                // Targets from 0x037FF026 to 0x037FF041 other than the store label raise a jump
                // error.
                if ((temp_r3 & ~1u) - 0x037FF026 < 28u) throw Recomp.JumpError("FUN_037FF024", 0x37FF040, temp_r3);
                uint __i = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r3);
                Recomp.TailJump(ctx, __i, __return);

            // The Thumb bit here comes from bit 0 of ctx.R14, which this method never assigns, not
            // from the popped R3.
            goto_37FF056:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF); // bx lr
            }

            /// <summary>
            /// Stores the low byte of R1 in a byte table at index R0. It may replace R1 with
            /// FUN_037FF1B4's result, then writes the halfword (R2&lt;&lt;8) | R1 at base +
            /// index*16.
            /// </summary>
            public static void FUN_037FF04C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF04C);
                uint __return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FF076)) goto goto_37FF076;
                    if (Recomp.TakePendingResume(0x037FF078)) goto goto_37FF078;
                }
                Scheduler.Cycles += 24;
                Recomp.NoteBlock(ctx, 0x037FF04C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FF04C);
                uint temp_r13 = ctx.R13;
                uint temp_r13_1 = temp_r13 - 16;
                Memory.Write32(temp_r13_1, ctx.R3);
                Memory.Write32(temp_r13_1 + 4, ctx.R4);
                Memory.Write32(temp_r13_1 + 8, ctx.R5);
                Memory.Write32(temp_r13_1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 4);
                ctx.R13 = temp_r13 - 16u;
                // R5 keeps the index and R4 the caller's R2 so that both survive the call.
                ctx.R5 = ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF08C);
                ctx.R4 = ctx.R2;
                Memory.Write8(ctx.R0 + ctx.R5, (byte)(ctx.R1 & 0xffu)); // strb r1, [r0, r5]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF090);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                uint temp_r0 = ctx.R0;
                uint temp_r2 = (temp_r0 - 0u);
                ctx.N = ((int)(temp_r2)) < 0;
                ctx.Z = (temp_r2) == 0;
                ctx.C = (temp_r0) >= 0u;
                ctx.V = (int)(((temp_r0 ^ 0u) & (temp_r0 ^ temp_r2))) < 0;
                // Skips the call when the global read through 0x037FF090 is zero or negative.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FF078;
                }
                Scheduler.Cycles += 14;
                ctx.R2 = 0x00000001u;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF094);
                // Computes 1 << index from the low byte of R5 and tests it against the mask word
                // from 0x037FF094; a clear bit skips the call.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R5 & 0xffu);
                uint temp_r0_1 = ctx.R0 & ctx.R2;
                ctx.Z = (temp_r0_1) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto goto_37FF078;
                }
                Scheduler.Cycles += 18;
                // FUN_037FF1B4 gets R0 = caller's R1 and R1 = the byte at (word at 0x037FF098) +
                // index*16.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF098);
                ctx.R2 = ctx.R5 << 4;
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R0);
                ctx.R0 = ctx.R1;
                uint temp_r2_1 = ctx.R2;
                uint temp_r0_2 = 0u;
                uint temp_r1 = temp_r2_1 + temp_r0_2;
                ctx.N = ((int)(temp_r1)) < 0;
                ctx.Z = (temp_r1) == 0;
                ctx.C = (temp_r1) < temp_r2_1;
                ctx.V = (int)(((temp_r2_1 ^ temp_r1) & (temp_r0_2 ^ temp_r1))) < 0;
                ctx.R1 = temp_r1;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FF077u; // lr
                Recomp.PushActiveCall(0x37FF076);
                FUN_037FF1B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF076)) return;
                goto_37FF076:
                Scheduler.Cycles += 2;
                ctx.R1 = ctx.R0;
                goto_37FF078:
                Scheduler.Cycles += 24;
                // Stores (caller's R2 << 8) | R1 as a halfword, truncated to 16 bits; for example,
                // R2=0x12 and R1=0x34 give 0x1234. An R1 wider than a byte overlaps the high byte.
                ctx.R0 = ctx.R4 << 8;
                uint temp_r0_3 = ctx.R0;
                uint temp_r2_2 = 0u;
                uint temp_r0_4 = temp_r0_3 + temp_r2_2;
                ctx.V = (int)(((temp_r0_3 ^ temp_r0_4) & (temp_r2_2 ^ temp_r0_4))) < 0;
                ctx.R2 = temp_r0_4;
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF09C);
                uint temp_r1_1 = ctx.R5 << 4;
                ctx.N = ((int)(temp_r1_1)) < 0;
                ctx.Z = (temp_r1_1) == 0;
                ctx.C = (ctx.R5 & 0x10000000u) != 0u;
                ctx.R1 = temp_r1_1;
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2 & 0xffff)); // strh r2, [r1, r0]
                uint temp_r13_2 = ctx.R13;
                uint temp_r13_3 = temp_r13_2;
                // Restores R3–R5, then pops the saved R14 into R3 as the return target.
                ctx.R3 = Memory.Read32(temp_r13_3);
                ctx.R4 = Memory.Read32(temp_r13_3 + 4);
                ctx.R5 = Memory.Read32(temp_r13_3 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 3);
                ctx.R13 = temp_r13_2 + 12u;
                uint temp_r13_4 = ctx.R13;
                uint temp_r13_5 = temp_r13_4;
                ctx.R3 = Memory.Read32(temp_r13_5);
                ctx.R13 = temp_r13_4 + 4;
                uint temp_r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r3, (temp_r3 & 1u) != 0u);
                if ((temp_r3 & ~1u) == __return) goto goto_37FF094;
                if ((temp_r3 & ~1u) == 0x037FF078) goto goto_37FF078;
                // Targets from 0x037FF04E to 0x037FF089 other than 0x037FF078 raise a jump error.
                if ((temp_r3 & ~1u) - 0x037FF04E < 60u) throw Recomp.JumpError("FUN_037FF04C", 0x37FF088, temp_r3);
                uint __i = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r3);
                Recomp.TailJump(ctx, __i, __return);

            goto_37FF094:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_r3 & 1u) << 5, 0xFF); // bx lr
            }

            /// <summary>
            /// Stores 0x10000 - R1 as a halfword at base + index*16 and returns through R14 without
            /// using the stack. For example, R1=0x100 stores 0xFF00, and R1=0 stores 0x10000, whose
            /// low 16 bits are 0.
            /// </summary>
            public static void FUN_037FF0A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF0A0);
                uint __return = ctx.R14 & ~1u;
                // There are no resume labels here, so every entry starts from the top.
                Scheduler.Cycles += 16;
                Recomp.NoteBlock(ctx, 0x037FF0A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FF0A0);
                ctx.R2 = 0x00000001u;
                ctx.R2 = ctx.R2 << 16;
                uint i_ = ctx.R2;
                uint s = ctx.R1;
                uint temp_r2 = (i_ - s);
                ctx.V = (int)(((i_ ^ s) & (i_ ^ temp_r2))) < 0;
                ctx.R2 = temp_r2;
                uint temp_r0 = ctx.R0 << 4;
                ctx.N = ((int)(temp_r0)) < 0;
                ctx.Z = (temp_r0) == 0;
                ctx.C = (ctx.R0 & 0x10000000u) != 0u;
                ctx.R1 = temp_r0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FF0B0);
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2 & 0xffff)); // strh r2, [r1, r0]
                // The return target is R14 itself, since nothing was pushed.
                uint __i = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__i, (__i & 1u) != 0u);
                if ((__i & ~1u) == __return) goto goto_37FF0BE;
                // Targets from 0x037FF0A2 to 0x037FF0AD raise a jump error, because this method
                // has no internal labels.
                if ((__i & ~1u) - 0x037FF0A2 < 12u) throw Recomp.JumpError("FUN_037FF0A0", 0x37FF0AC, __i);
                uint __i_1 = ctx.R14;
                Recomp.IndirectJump(ctx, __i);
                Recomp.TailJump(ctx, __i_1, __return);
            goto_37FF0BE:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF); // bx lr
            }
        }
    }
}
