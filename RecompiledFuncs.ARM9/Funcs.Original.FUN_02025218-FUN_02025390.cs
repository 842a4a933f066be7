/*
 * Emulates two guest-CPU routines that work on a context of registers, flags and guest memory,
 * charging fetch, load and branch cycles to the scheduler as they go. FUN_02025218 saves R3–R7 and
 * its return address, then picks one of two register banks by whether R1 is zero. It rewrites bit
 * fields at offsets 0, 64, 68, 72 and 74 of that bank from R2, R3 and four words on the caller's
 * stack. It stores a difference of two of those words at the object's offset 32 and, through a
 * jump table in guest memory indexed by R3, a code from 0 to 7 at offset 36. It then calls
 * FUN_02025390, which uses that code to pick an 8-byte entry and writes a halfword flag and a
 * packed word there. Both routines restore their saved registers and either return normally or
 * dispatch the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the object in R0, the bank selector in R1, a 3-bit value in R2 and a code selector
        /// in R3, plus four words at the caller's stack pointer +0, +4, +8 and +12.
        /// </summary>
        public static void FUN_02025218(RecompContext ctx) {
            Recomp.NoteEntry(33706520u);
            // The low bit is cleared so this can be compared with the popped return address at
            // exit.
            uint lr = ctx.R14 & 4294967294u;
            // With a resume pending, each resume address is tried in order and control jumps to
            // its label, re-entering mid-routine without repeating the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33706696u)) goto L0;
                if (Recomp.TakePendingResume(33706700u)) goto L1;
                if (Recomp.TakePendingResume(33706704u)) goto L2;
                if (Recomp.TakePendingResume(33706708u)) goto L3;
                if (Recomp.TakePendingResume(33706712u)) goto L4;
                if (Recomp.TakePendingResume(33706858u)) goto L5;
                if (Recomp.TakePendingResume(33706862u)) goto L6;
                if (Recomp.TakePendingResume(33706866u)) goto L7;
                if (Recomp.TakePendingResume(33706870u)) goto L8;
                if (Recomp.TakePendingResume(33706872u)) goto L9;
                if (Recomp.TakePendingResume(33706874u)) goto L10;
                if (Recomp.TakePendingResume(33706884u)) goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33706496u, 4, true) + CPUTiming.FetchCycles(33706528u, 6, true);
            Recomp.NoteBlock(ctx, 33706520u);
            // Pending scheduler events run before the body once accumulated cycles reach the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33706520u);
            }
            uint num = ctx.R13;
            // Pushes R3–R7 and R14 as a 24-byte frame, so the caller's stack words now sit at
            // SP+24, +28, +32 and +36.
            uint num2 = num - 24;
            Memory.Write32(num2, ctx.R3);
            Memory.Write32(num2 + 4, ctx.R4);
            Memory.Write32(num2 + 8, ctx.R5);
            Memory.Write32(num2 + 12, ctx.R6);
            Memory.Write32(num2 + 16, ctx.R7);
            Memory.Write32(num2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 6, true);
            ctx.R13 = num - 24;
            // R6 keeps the caller's R2 for the bits-13–15 update, R4 keeps the object pointer, and
            // R0 takes R3 as the table selector.
            ctx.R6 = ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R13 + 28, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R3;
            Memory.Write32(ctx.R13 + 36, ctx.R2);
            uint num3 = ctx.R1;
            ctx.Z = num3 == 0;
            // Zero R1 uses the bank at 1<<26 (67108864); any other value goes to L4, which uses
            // 67112960, the same layout 0x1000 higher.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33706712u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33706528u, 10, true) + CPUTiming.FetchCycles(33706560u, 16, true) + CPUTiming.FetchCycles(33706592u, 16, true) + CPUTiming.FetchCycles(33706624u, 16, true) + CPUTiming.FetchCycles(33706656u, 5, true);
            ctx.R5 = 1u;
            ctx.R5 <<= 26;
            ctx.R1 = 14u;
            ctx.R2 = Loads.Word(ctx.R5);
            ctx.R1 <<= 12;
            ctx.R1 &= ctx.R2;
            // Extracts bits 13–15 of the bank's first word as a 3-bit value.
            ctx.R3 = ctx.R1 >> 13;
            ctx.R2 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706888u);
            // The mask clears bits 13–15, which are then refilled with the old field ORed with R6,
            // so bits can only be set; for example, an old field of 1 with R6 = 4 gives 5.
            ctx.R1 = 4294909951u;
            ctx.R7 = 63u;
            ctx.R1 &= ctx.R2;
            ctx.R2 = ctx.R6;
            ctx.R2 |= ctx.R3;
            ctx.R2 <<= 13;
            ctx.R1 |= ctx.R2;
            ctx.R2 = ctx.R5;
            Memory.Write32(ctx.R5, ctx.R1);
            ctx.R2 += 72u;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R6 = ctx.R5;
            ctx.R1 = 15u;
            // Clearing bits 0–5 and ORing 15 and 32 makes the low six bits 47, keeping the upper
            // bits.
            ctx.R3 &= ~ctx.R7;
            ctx.R3 |= ctx.R1;
            ctx.R1 = 32u;
            ctx.R1 |= ctx.R3;
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R6 += 74u;
            ctx.R3 = Loads.Halfword(ctx.R6);
            ctx.R1 = 15u;
            // The low four bits become the complement of R0's low four bits; R0 = 3 gives 12, so
            // the low six bits become 44.
            ctx.R1 &= ~ctx.R0;
            ctx.R3 &= ~ctx.R7;
            ctx.R2 = ctx.R3;
            ctx.R2 |= ctx.R1;
            ctx.R1 = 32u;
            ctx.R1 |= ctx.R2;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 32);
            // Packs the low byte of SP+24 above the low byte of SP+32; 0x1234 and 0x56 give 0x3456
            // at bank offset 64.
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = 255u;
            ctx.R1 <<= 8;
            ctx.R3 <<= 24;
            ctx.R2 &= ctx.R1;
            ctx.R3 >>= 24;
            ctx.R3 |= ctx.R2;
            ctx.R2 = ctx.R5;
            ctx.R2 += 64u;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            ctx.R5 += 68u;
            ctx.R2 <<= 8;
            ctx.R1 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R2 <<= 24;
            ctx.R2 >>= 24;
            ctx.R1 |= ctx.R2;
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            // Stores SP+36 minus SP+28 at object offset 32; 200 and 16 give 184, while 16 and 200
            // wrap to 4294967112.
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R4 + 32, ctx.R1);
            uint num4 = ctx.R0;
            uint num5 = 8u;
            uint num6 = num4 - num5;
            ctx.Z = num6 == 0;
            ctx.C = num4 >= num5;
            // C set with Z clear means R0 > 8 unsigned, so 9 and up skip to L10 and leave offset
            // 36 unchanged; 0 to 8 go through the table.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33706874u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33706656u, 6, true);
            // Reads the signed halfword at 33706678 + 2*R0 and adds it to 33706680; R0 = 2 reads
            // the entry at 33706682.
            ctx.R0 += ctx.R0;
            ctx.R0 += 33706672u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint num7 = 33706680u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(num7, true);
            // The target's low bit is dropped and matched against the label addresses; any other
            // target raises SwitchError.
            num = num7 & 0xFFFFFFFE;
            if (num <= 33706700u) {
                switch (num) {
                    case 33706696u:
                        goto L0;
                    case 33706700u:
                        goto L1;
                }
            } else {
                switch (num) {
                    case 33706704u:
                        goto L2;
                    case 33706708u:
                        goto L3;
                    case 33706874u:
                        goto L10;
                }
            }
            throw Recomp.SwitchError("FUN_02025218", 33706676u, num7);
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706688u, 2, true);
            // L0–L3 load codes 0–3 and join L9; L5–L8 do the same with 4–7 on the other bank, so
            // codes 4–7 come only from a nonzero R1.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706688u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706688u, 2, true);
            ctx.R0 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706688u, 2, true);
            ctx.R0 = 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706688u, 4, true) + CPUTiming.FetchCycles(33706720u, 16, true) + CPUTiming.FetchCycles(33706752u, 16, true) + CPUTiming.FetchCycles(33706784u, 16, true) + CPUTiming.FetchCycles(33706816u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706892u);
            // Second bank; the steps below repeat the first bank's field updates with this base.
            ctx.R5 = 67112960u;
            ctx.R1 = 14u;
            ctx.R2 = Loads.Word(ctx.R5);
            ctx.R1 <<= 12;
            ctx.R1 &= ctx.R2;
            ctx.R3 = ctx.R1 >> 13;
            ctx.R2 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706888u);
            ctx.R1 = 4294909951u;
            ctx.R7 = 63u;
            ctx.R1 &= ctx.R2;
            ctx.R2 = ctx.R6;
            ctx.R2 |= ctx.R3;
            ctx.R2 <<= 13;
            ctx.R1 |= ctx.R2;
            ctx.R2 = ctx.R5;
            Memory.Write32(ctx.R5, ctx.R1);
            ctx.R2 += 72u;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R6 = ctx.R5;
            ctx.R1 = 15u;
            ctx.R3 &= ~ctx.R7;
            ctx.R3 |= ctx.R1;
            ctx.R1 = 32u;
            ctx.R1 |= ctx.R3;
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R6 += 74u;
            ctx.R3 = Loads.Halfword(ctx.R6);
            ctx.R1 = 15u;
            ctx.R1 &= ~ctx.R0;
            ctx.R3 &= ~ctx.R7;
            ctx.R2 = ctx.R3;
            ctx.R2 |= ctx.R1;
            ctx.R1 = 32u;
            ctx.R1 |= ctx.R2;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 32);
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = 255u;
            ctx.R1 <<= 8;
            ctx.R3 <<= 24;
            ctx.R2 &= ctx.R1;
            ctx.R3 >>= 24;
            ctx.R3 |= ctx.R2;
            ctx.R2 = ctx.R5;
            ctx.R2 += 64u;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            ctx.R5 += 68u;
            ctx.R2 <<= 8;
            ctx.R1 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R2 <<= 24;
            ctx.R2 >>= 24;
            ctx.R1 |= ctx.R2;
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R4 + 32, ctx.R1);
            uint num10 = ctx.R0;
            uint num8 = 8u;
            uint num9 = num10 - num8;
            ctx.Z = num9 == 0;
            ctx.C = num10 >= num8;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33706874u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33706816u, 6, true);
            // This table holds bytes at 33706848 + R0, without doubling R0; the shift pair leaves
            // a byte unchanged, so the offset added to 33706850 is 0 to 255.
            ctx.R0 = ctx.R0 + 33706842u;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint num11 = 33706850u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(num11, true);
            num = num11 & 0xFFFFFFFE;
            if (num <= 33706862u) {
                switch (num) {
                    case 33706858u:
                        goto L5;
                    case 33706862u:
                        goto L6;
                }
            } else {
                switch (num) {
                    case 33706866u:
                        goto L7;
                    case 33706870u:
                        goto L8;
                    case 33706874u:
                        goto L10;
                }
            }
            throw Recomp.SwitchError("FUN_02025218", 33706846u, num11);
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 2, true);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 2, true);
            ctx.R0 = 5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 2, true);
            ctx.R0 = 6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706872u, true);
            goto L9;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 1, true);
            ctx.R0 = 7u;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 1, true);
            // Stores the chosen code at object offset 36, where FUN_02025390 reads it as its entry
            // index.
            Memory.Write32(ctx.R4 + 36, ctx.R0);
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33706848u, 3, true) + CPUTiming.FetchCycles(33706880u, 2, true);
            uint num12 = ctx.R4;
            uint num13 = 0u;
            uint num14 = num12 + num13;
            // Adding zero copies R4 into R0 and clears C and V; R1 and R2 become zero, so the
            // callee writes a packed word of 0.
            ctx.C = num14 < num12;
            ctx.V = (int)((num12 ^ num14) & (num13 ^ num14)) < 0;
            ctx.R0 = num14;
            ctx.R1 = 0u;
            uint num15 = 0u;
            ctx.N = (int)num15 < 0;
            ctx.Z = num15 == 0;
            ctx.R2 = num15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706896u, true);
            // The return address is the resume point 33706884 with its low bit set, which
            // FUN_02025390 copies into CPSR bit 5 when it returns.
            ctx.R14 = 33706885u;
            Recomp.PushActiveCall(33706884u);
            Funcs.FUN_02025390(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this frame cannot resume at 33706884, it returns at
            // once so the unwind carries on up the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33706884u))
                return;
        L11:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33706880u, 1, true);
            uint addr = ctx.R13;
            uint addr2 = addr;
            // Restores R3–R7 from the entry frame and reads the saved return address into num16.
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4);
            ctx.R5 = Memory.Read32(addr2 + 8);
            ctx.R6 = Memory.Read32(addr2 + 12);
            ctx.R7 = Memory.Read32(addr2 + 16);
            uint num16 = Memory.Read32(addr2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
            ctx.R13 = addr + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(num16, (num16 & 1) != 0);
            // A popped address equal to the entry lr is a plain return; any other address is
            // dispatched below.
            if ((num16 & 0xFFFFFFFE) != lr) {
                num = num16 & 0xFFFFFFFE;
                if (num <= 33706708u) {
                    if (num <= 33706700u) {
                        switch (num) {
                            case 33706696u:
                                goto L0;
                            case 33706700u:
                                goto L1;
                        }
                    } else {
                        switch (num) {
                            case 33706704u:
                                goto L2;
                            case 33706708u:
                                goto L3;
                        }
                    }
                } else if (num <= 33706858u) {
                    switch (num) {
                        case 33706712u:
                            goto L4;
                        case 33706858u:
                            goto L5;
                    }
                } else {
                    switch (num) {
                        case 33706862u:
                            goto L6;
                        case 33706866u:
                            goto L7;
                        case 33706870u:
                            goto L8;
                        case 33706872u:
                            goto L9;
                        case 33706874u:
                            goto L10;
                    }
                }
                // Addresses from 33706522 to 33706895 lie inside this routine but match no label,
                // so they raise JumpError instead of leaving through IndirectJump.
                if ((num16 & 0xFFFFFFFE) - 33706522u < 374u) {
                    throw Recomp.JumpError("FUN_02025218", 33706884u, num16);
                }
                uint num17 = ctx.R14;
                // Runs the target, then hands TailJump the R14 held before that jump together with
                // this entry's lr.
                Recomp.IndirectJump(ctx, num16);
                Recomp.TailJump(ctx, num17, lr);
            }
            // Bit 5 of the CPSR takes the low bit of the return address, choosing the instruction
            // set on return.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num16 & 1) << 5), 255);
        }
        /// <summary>
        /// Uses the code at object offset 36 to pick an 8-byte entry, sets that entry's halfword to
        /// 1, and stores R1 and R2 there as a packed word.
        /// </summary>
        public static void FUN_02025390(RecompContext ctx) {
            Recomp.NoteEntry(33706896u);
            uint lr = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33706880u, 8, true) + CPUTiming.FetchCycles(33706912u, 9, true);
            Recomp.NoteBlock(ctx, 33706896u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33706896u);
            }
            uint num = ctx.R13;
            uint num2 = num - 8;
            Memory.Write32(num2, ctx.R4);
            Memory.Write32(num2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
            ctx.R13 = num - 8;
            // Reads the code that FUN_02025218 stored at L9.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706932u);
            ctx.R3 = 34581690u;
            // Scaling by 8 gives the entry stride; code 5 gives offset 40, so the halfword goes to
            // 34581730 and the word to 34581732.
            ctx.R0 <<= 3;
            ctx.R4 = 1u;
            Memory.Write16(ctx.R3 + ctx.R0, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706936u);
            ctx.R3 = 511u;
            ctx.R4 = ctx.R1;
            // Keeps the low 9 bits of R1 in bits 0–8 and the low 9 bits of R2 in bits 16–24; R1 =
            // 0x305 with R2 = 2 gives 0x00020105.
            ctx.R4 &= ctx.R3;
            ctx.R2 <<= 16;
            ctx.R1 = ctx.R3 << 16;
            ctx.R1 &= ctx.R2;
            uint num3 = ctx.R4;
            uint num4 = 0u;
            uint num5 = num3 + num4;
            ctx.C = num5 < num3;
            ctx.V = (int)((num3 ^ num5) & (num4 ^ num5)) < 0;
            ctx.R2 = num5;
            uint num6 = ctx.R2 | ctx.R1;
            ctx.N = (int)num6 < 0;
            ctx.Z = num6 == 0;
            ctx.R2 = num6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33706940u);
            ctx.R1 = 34581692u;
            // The word sits 2 bytes after the entry's halfword flag, so each 8-byte entry holds
            // the flag followed by the packed value.
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            uint addr = ctx.R13;
            uint addr2 = addr;
            ctx.R4 = Memory.Read32(addr2);
            uint num7 = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1) != 0);
            // Only a popped address different from the entry lr takes the dispatch path; 33706898
            // to 33706943 raise JumpError.
            if ((num7 & 0xFFFFFFFE) != lr) {
                if ((num7 & 0xFFFFFFFE) - 33706898u < 46u) {
                    throw Recomp.JumpError("FUN_02025390", 33706928u, num7);
                }
                uint num8 = ctx.R14;
                Recomp.IndirectJump(ctx, num7);
                Recomp.TailJump(ctx, num8, lr);
            }
            // Bit 5 comes from R14's low bit; when called from FUN_02025218, R14 is 33706885, so
            // the bit is set.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
