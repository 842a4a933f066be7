/*
 * Three routines run on an emulated ARM7 register context and add their cost to the shared Cycles
 * counter. At block starts they compare Cycles with NextEvent so that scheduled events run between
 * blocks. On a normal exit each routine copies bit 0 of a return address into CPSR bit 5, the
 * Thumb state bit. FUN_03802C20 jumps through a word stored at a fixed address. FUN_03802C2C
 * writes a zero halfword and then polls bit 7 of the halfword two bytes below it. FUN_03802C44
 * updates a sixteen-halfword table and, depending on slot 0, calls FUN_03801AA8 and FUN_038019E8;
 * a pending resume address lets it restart partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_03802C20(RecompContext ctx) {
                Recomp.NoteEntry(0x3802C20);
                // ret_0 is the caller's return address with bit 0 cleared. Jump targets are
                // compared with it to tell a plain return from any other jump.
                uint ret_0 = (ctx.R14 & ~1u);
                // When a resume at 0x3802C24 is pending and taken, the entry cycles and event
                // check are skipped and execution goes straight into the jump loop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x3802C24)) {
                    Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x3802C20);
                    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802C20);
                    Cycles += 4;
                }
                do {
                    Cycles += 4;
                    // The destination is whatever word is stored at 0x3802C28 when the call is
                    // made.
                    uint temp_r14 = Loads.Word(0x3802C28);
                    Cycles += CPUTiming.JumpCycles(temp_r14, false);
                    if ((temp_r14 & ~1u) == ret_0) break;
                    if ((temp_r14 & ~1u) == 0x3802C24) continue;
                    // The unsigned subtraction wraps for any target below 0x3802C22, so only
                    // 0x3802C22 to 0x3802C27 throw. For example, 0x3802C26 gives 4 < 6 and throws,
                    // while 0x3802C20 gives 0xFFFFFFFE and passes.
                    if ((temp_r14 & ~1u) - 0x3802C22u < 6u) throw Recomp.JumpError("FUN_03802C20", 0x3802C24u, temp_r14);
                    uint tailRet = ctx.R14;
                    // Any other target goes through IndirectJump, and TailJump then receives the
                    // R14 captured before that jump together with ret_0.
                    Recomp.IndirectJump(ctx, temp_r14);
                    Recomp.TailJump(ctx, tailRet, ret_0);
                    break;
                } while (true);
                // CPSR bit 5 is replaced by bit 0 of R14, so an odd return address leaves Thumb
                // state set; WriteCPSR also receives the 0xFF mask.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            public static void FUN_03802C2C(RecompContext ctx) {
                Recomp.NoteEntry(0x3802C2C);
                uint ret_0 = (ctx.R14 & ~1u);
                uint temp_r1 = 0u;
                uint temp_r2 = 0u;
                // A resume taken at 0x3802C36 skips the setup and enters the poll loop with R0 and
                // R2 as they already stand in ctx.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x3802C36)) {
                    Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x3802C2C);
                    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802C2C);
                    // R0 receives an address read from the literal word at 0x3802C40. A zero
                    // halfword is stored there, and R2 is set two bytes below it.
                    ctx.R0 = Loads.Word(0x3802C40);
                    ctx.R1 = 0;
                    Write16(ctx.R0, (ushort)ctx.R1);
                    temp_r2 = (ctx.R0 - 2u);
                    // C and V follow an ARM subtraction: C means no borrow, so R0 = 1 gives C
                    // false, and V is the signed overflow of R0 - 2.
                    ctx.C = ctx.R0 >= 2u;
                    ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ temp_r2)) < 0;
                    ctx.R2 = temp_r2;
                    // 128 masks bit 7 of the halfword read in the loop.
                    ctx.R0 = 128;
                }
                do {
                    // Each pass runs the event check and then rereads the halfword at R2, so the
                    // value can change while scheduled events run between passes.
                    Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x3802C36);
                    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802C36);
                    ctx.R1 = Loads.Halfword(ctx.R2);
                    temp_r1 = (ctx.R1 & ctx.R0);
                    ctx.N = (int)temp_r1 < 0;
                    ctx.Z = temp_r1 == 0u;
                    // A set bit costs 4 cycles and repeats the poll; the loop exits only through
                    // the branch taken when bit 7 reads as zero.
                    if (!ctx.Z) {
                        Cycles += 4;
                    } else {
                        Cycles += 2;
                        uint temp_r14 = ctx.R14;
                        // The return target is R14 itself, and bit 0 of R14 is passed to
                        // JumpCycles.
                        Cycles += CPUTiming.JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                        if ((temp_r14 & ~1u) == ret_0) break;
                        if ((temp_r14 & ~1u) == 0x3802C36) continue;
                        // Targets 0x3802C2E to 0x3802C3D throw. For example, 0x3802C30 gives 2 <
                        // 16.
                        if ((temp_r14 & ~1u) - 0x3802C2Eu < 16u) throw Recomp.JumpError("FUN_03802C2C", 0x3802C3Cu, temp_r14);
                        uint tailRet = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_r14);
                        Recomp.TailJump(ctx, tailRet, ret_0);
                        break;
                    }
                } while (true);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            public static void FUN_03802C44(RecompContext ctx) {
                Recomp.NoteEntry(0x03802C44);
                uint ret_0 = (ctx.R14 & ~1u);
                uint temp_r0 = 0u;
                uint temp_r12 = 0u;
                uint temp_r1 = 0u;
                uint temp_r3 = 0u;
                uint temp_r4 = 0u;
                uint temp_r14 = 0u;
                // A pending resume address picks the matching label. The list covers block starts
                // and the point just after each call, so a resumed run continues with the
                // registers and flags already in ctx. If no address matches, execution falls
                // through to the normal start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x3802C54)) goto block_0;
                    if (Recomp.TakePendingResume(0x3802C5E)) goto block_1;
                    if (Recomp.TakePendingResume(0x3802C94)) goto block_2;
                    if (Recomp.TakePendingResume(0x3802CA2)) goto block_3;
                    if (Recomp.TakePendingResume(0x3802CAC)) goto block_4;
                    if (Recomp.TakePendingResume(0x3802CB6)) goto block_5;
                    if (Recomp.TakePendingResume(0x3802CBA)) goto block_6;
                    if (Recomp.TakePendingResume(0x3802CC0)) goto block_7;
                    if (Recomp.TakePendingResume(0x3802CC8)) goto block_8;
                    if (Recomp.TakePendingResume(0x3802CD6)) goto block_9;
                    if (Recomp.TakePendingResume(0x3802CD8)) goto block_10;
                    if (Recomp.TakePendingResume(0x3802CE0)) goto block_11;
                    if (Recomp.TakePendingResume(0x3802CE2)) goto block_12;
                    if (Recomp.TakePendingResume(0x3802CE6)) goto block_13;
                    if (Recomp.TakePendingResume(0x3802CF2)) goto block_14;
                    if (Recomp.TakePendingResume(0x3802CF8)) goto block_15;
                    if (Recomp.TakePendingResume(0x3802CFA)) goto block_16;
                    if (Recomp.TakePendingResume(0x3802CFE)) goto block_17;
                    if (Recomp.TakePendingResume(0x3802D04)) goto block_18;
                    if (Recomp.TakePendingResume(0x3802D0A)) goto block_19;
                    if (Recomp.TakePendingResume(0x3802D14)) goto block_20;
                    if (Recomp.TakePendingResume(0x3802D1A)) goto block_21;
                    if (Recomp.TakePendingResume(0x3802D1E)) goto block_22;
                    if (Recomp.TakePendingResume(0x3802D22)) goto block_23;
                    if (Recomp.TakePendingResume(0x3802D26)) goto block_24;
                }
                Cycles += 10;
                Recomp.NoteBlock(ctx, 0x3802C44);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802C44);
                // R3, R4, R5 and R14 are stored as four consecutive words below R13, lowest
                // address first, and R13 is lowered by 16. The epilogue reads them back in this
                // layout.
                temp_r12 = (ctx.R13 - 16u);
                Write32(temp_r12, ctx.R3);
                Write32(temp_r12 + 4u, ctx.R4);
                Write32(temp_r12 + 8u, ctx.R5);
                Write32(temp_r12 + 12u, ctx.R14);
                // SequentialSaving's result for the four consecutive stores is subtracted from
                // Cycles.
                Cycles -= CPUTiming.SequentialSaving(temp_r12, 4);
                ctx.R13 = (ctx.R13 - 16u);
                // R1 becomes 2 << 24 = 0x02000000, so Z tests bit 25 of R0. When that bit is
                // clear, the table reset is skipped.
                ctx.R1 = 2;
                ctx.R1 = (ctx.R1 << 24);
                ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                if (ctx.Z) {
                    Cycles += 4;
                    goto block_1;
                }
                Cycles += 10;
                // R4 counts from 0, R1 is the table base, and R3 holds the zero to be written.
                ctx.R4 = 0;
                ctx.R1 = 0x380733C;
                ctx.R3 = ctx.R4;
                block_0:;
                Cycles += 10;
                Recomp.NoteBlock(ctx, 0x3802C54);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802C54);
                // Halfword R4 is cleared at base + 2*R4, and the loop repeats while R4 - 16 is
                // negative as a signed compare (N != V). After index 15, R4 is 16, the difference
                // is 0, N and V are both false, and the loop ends, so 16 halfwords are zeroed.
                ctx.R2 = (ctx.R4 << 1);
                ctx.R4 = (ctx.R4 + 1u);
                Write16(ctx.R1 + ctx.R2, (ushort)ctx.R3);
                temp_r4 = (ctx.R4 - 16u);
                ctx.N = (int)temp_r4 < 0;
                ctx.V = (int)((ctx.R4 ^ 16u) & (ctx.R4 ^ temp_r4)) < 0;
                if (ctx.N != ctx.V) {
                    Cycles += 4;
                    goto block_0;
                }
                block_1:;
                Cycles += 26;
                // Bits 16 to 19 of R0 choose a slot, and the low halfword of R0 is stored in it.
                // For example, R0 = 0x00030042 gives slot 3 and writes 0x0042 at 0x3807342.
                ctx.R1 = 15;
                ctx.R1 = (ctx.R1 << 16);
                ctx.R1 = (ctx.R1 & ctx.R0);
                ctx.R1 = (ctx.R1 >> 16);
                ctx.R5 = 0x380733C;
                ctx.R1 = (ctx.R1 << 1);
                Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                ctx.R1 = 1;
                ctx.C = (ctx.R1 & 256u) != 0u;
                // Bit 24 of R0 decides whether anything more is done; when it is clear, the
                // routine goes straight to the epilogue.
                ctx.R1 = (ctx.R1 << 24);
                temp_r0 = (ctx.R0 & ctx.R1);
                ctx.N = (int)temp_r0 < 0;
                ctx.Z = temp_r0 == 0u;
                if (ctx.Z) {
                    Cycles += 4;
                    goto block_24;
                }
                Cycles += 18;
                ctx.R1 = 255;
                // R4 becomes bits 8 to 15 of slot 0: masking with 0xFF00, shifting left by 8 and
                // then right by 16 leaves that byte, so 0x0205 gives R4 = 2. Values above 3 take
                // block_22.
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R1 = (ctx.R1 << 8);
                ctx.R1 = (ctx.R1 & ctx.R0);
                ctx.R1 = (ctx.R1 << 8);
                ctx.R4 = (ctx.R1 >> 16);
                temp_r4 = (ctx.R4 - 3u);
                ctx.Z = temp_r4 == 0u;
                ctx.C = ctx.R4 >= 3u;
                if (ctx.C && !ctx.Z) {
                    Cycles += 4;
                    goto block_22;
                }
                Cycles += 14;
                ctx.V = false;
                // R4 from 0 to 3 indexes a byte table at 0x3802C90, and the byte is added to
                // 0x3802C92 to form the branch target. Only the four listed targets are accepted;
                // any other sum throws SwitchError.
                ctx.R1 = ctx.R4;
                ctx.R1 = (ctx.R1 + 0x3802C8Au);
                ctx.R1 = Read8(ctx.R1 + 6u);
                ctx.R1 = (ctx.R1 << 16);
                ctx.R1 = ((uint)((int)ctx.R1 >> 16));
                temp_r1 = (0x3802C92u + ctx.R1);
                Cycles += CPUTiming.JumpCycles(temp_r1, true);
                switch (temp_r1 & ~1u) {
                    case 0x3802C94: goto block_2;
                    case 0x3802CAC: goto block_4;
                    case 0x3802CC0: goto block_7;
                    case 0x3802CFE: goto block_17;
                }
                throw Recomp.SwitchError("FUN_03802C44", 0x3802C8Eu, temp_r1);
                block_2:;
                Cycles += 10;
                // Only the low byte of R0, which still holds slot 0, is kept; the second shift
                // pair leaves it unchanged. A zero byte leads to FUN_038019E8 with R0 = 3 and R1 =
                // 2, and any other byte is stored by block_3.
                ctx.R0 = (ctx.R0 << 24);
                ctx.R0 = (ctx.R0 >> 24);
                ctx.R0 = (ctx.R0 << 16);
                temp_r0 = (ctx.R0 >> 16);
                ctx.Z = temp_r0 == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = temp_r0;
                if (!ctx.Z) {
                    Cycles += 4;
                } else {
                    Cycles += 4;
                    ctx.R0 = 3;
                    Cycles += 4;
                    goto block_12;
                }
                block_3:;
                Cycles += 10;
                // The byte is saved in the words at table offsets 36 and 40, and then FUN_038019E8
                // is called with R0 = 3 and R1 = 0.
                Write32(ctx.R5 + 36u, ctx.R0);
                Write32(ctx.R5 + 40u, ctx.R0);
                ctx.R0 = 3;
                ctx.N = false;
                ctx.Z = true;
                ctx.R1 = 0;
                Cycles += 4;
                goto block_23;
                block_4:;
                Cycles += 10;
                // FUN_03801AA8 is called with R0 = 0, R1 = R4 and R2 = 0. R14 holds the return
                // address with bit 0 set, and the call is marked active at 0x3802CB6 while it
                // runs.
                ctx.R0 = 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = ctx.R4;
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0;
                Cycles += 4;
                ctx.R14 = 0x3802CB7;
                Recomp.PushActiveCall(0x3802CB6);
                Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                // During an unwind that TryResumeAt rejects for this address, the routine returns
                // at once without popping its frame. The same check follows each call below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802CB6)) {
                    return;
                }
                block_5:;
                Cycles += 4;
                // A nonzero result ends the routine. Zero falls into block_6, which calls
                // FUN_038019E8 with R0 = R4 and R1 = 4.
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = true;
                ctx.V = false;
                if (!ctx.Z) {
                    Cycles += 4;
                    goto block_24;
                }
                block_6:;
                Cycles += 6;
                Recomp.NoteBlock(ctx, 0x3802CBA);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802CBA);
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = ctx.R4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 4;
                Cycles += 4;
                goto block_23;
                block_7:;
                Cycles += 8;
                // The word at table offset 32 must be zero for this path to continue; any other
                // value takes block_18, which calls FUN_038019E8 with R0 = R4 and R1 = 3.
                ctx.R1 = Loads.Word(ctx.R5 + 32u);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    Cycles += 4;
                } else {
                    Cycles += 2;
                    Cycles += 4;
                    goto block_18;
                }
                block_8:;
                Cycles += 10;
                // R3 takes the low byte of slot 0. Zero and values above 4 go to block_9, while 1
                // to 4 go to block_10. For example, 4 gives 4 - 4 = 0 with Z set and reaches
                // block_10, while 5 leaves C set and Z clear and falls into block_9.
                ctx.R0 = (ctx.R0 << 24);
                ctx.R0 = (ctx.R0 >> 24);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R3 = (ctx.R0 >> 16);
                ctx.Z = ctx.R3 == 0u;
                if (ctx.Z) {
                    Cycles += 4;
                } else {
                    Cycles += 4;
                    temp_r3 = (ctx.R3 - 4u);
                    ctx.Z = temp_r3 == 0u;
                    ctx.C = ctx.R3 >= 4u;
                    if (!ctx.C || ctx.Z) {
                        Cycles += 4;
                        goto block_10;
                    }
                }
                block_9:;
                Cycles += 2;
                Cycles += 4;
                goto block_11;
                block_10:;
                Cycles += 14;
                // Slot 1 is compared unsigned with 263: a smaller value goes on to block_13, and
                // anything else takes block_11.
                ctx.R1 = Loads.Halfword(ctx.R5 + 2u);
                ctx.R0 = 263;
                ctx.C = ctx.R1 >= ctx.R0;
                if (!ctx.C) {
                    Cycles += 4;
                    goto block_13;
                }
                block_11:;
                Cycles += 2;
                ctx.C = false;
                ctx.V = false;
                // Both block_11 and block_12 end in FUN_038019E8 with R1 = 2. R0 is R4 when
                // entered through block_11, but 3 when entered from block_2.
                ctx.R0 = ctx.R4;
                block_12:;
                Cycles += 4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 2;
                Cycles += 4;
                goto block_23;
                block_13:;
                Cycles += 12;
                // Slot 1's value is written into the frame's lowest word, where R3 was saved,
                // before FUN_03801AA8 is called with R0 = 0, R1 = R4 and R2 = 2. In the epilogue,
                // the R3 reloaded from that word is overwritten by the popped return address.
                Write32(ctx.R13, ctx.R1);
                ctx.R0 = 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = ctx.R4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R2 = 2;
                Cycles += 4;
                ctx.R14 = 0x3802CF3;
                Recomp.PushActiveCall(0x3802CF2);
                Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802CF2)) {
                    return;
                }
                block_14:;
                Cycles += 4;
                // A zero result goes through block_6. A nonzero result stores 1 in the offset-32
                // word through block_16.
                ctx.Z = ctx.R0 == 0u;
                ctx.C = true;
                ctx.V = false;
                if (!ctx.Z) {
                    Cycles += 4;
                } else {
                    Cycles += 2;
                    Cycles += 4;
                    goto block_6;
                }
                block_15:;
                Cycles += 2;
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1;
                block_16:;
                Cycles += 4;
                Recomp.NoteBlock(ctx, 0x3802CFA);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x3802CFA);
                // This store is shared: it writes 1 after block_13's call or 3 after block_19's
                // call, and then the routine goes to the epilogue.
                Write32(ctx.R5 + 32u, ctx.R0);
                Cycles += 4;
                goto block_24;
                block_17:;
                Cycles += 8;
                // This path needs the offset-32 word to be exactly 2; any other value takes
                // block_18.
                ctx.R0 = Loads.Word(ctx.R5 + 32u);
                temp_r0 = (ctx.R0 - 2u);
                ctx.Z = temp_r0 == 0u;
                if (ctx.Z) {
                    Cycles += 4;
                    goto block_19;
                }
                block_18:;
                Cycles += 6;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = ctx.R4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 3;
                Cycles += 4;
                goto block_23;
                block_19:;
                Cycles += 10;
                ctx.R0 = 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = ctx.R4;
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0;
                Cycles += 4;
                ctx.R14 = 0x3802D15;
                Recomp.PushActiveCall(0x3802D14);
                Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802D14)) {
                    return;
                }
                block_20:;
                Cycles += 4;
                // A zero result goes through block_6, while a nonzero result reaches block_21 and
                // stores 3 through block_16.
                ctx.Z = ctx.R0 == 0u;
                ctx.C = true;
                ctx.V = false;
                if (!ctx.Z) {
                    Cycles += 4;
                } else {
                    Cycles += 2;
                    Cycles += 4;
                    goto block_6;
                }
                block_21:;
                Cycles += 4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 3;
                Cycles += 4;
                goto block_16;
                block_22:;
                Cycles += 4;
                ctx.C = false;
                ctx.V = false;
                // block_22 handles R4 above 3 and calls FUN_038019E8 with R0 = R4 and R1 = 1.
                ctx.R0 = ctx.R4;
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 1;
                block_23:;
                // FUN_038019E8 receives the R0 and R1 set by whichever block branched here, and
                // execution then continues into the epilogue.
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 0x3802D27;
                Recomp.PushActiveCall(0x3802D26);
                Funcs.FUN_038019E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802D26)) {
                    return;
                }
                block_24:;
                do {
                    Cycles += 10;
                    // R3, R4 and R5 are reloaded from the frame. The fourth word, the saved R14,
                    // is then popped into R3 as the return target, which puts R13 back where it
                    // was at entry.
                    temp_r12 = ctx.R13;
                    ctx.R3 = Read32(temp_r12);
                    ctx.R4 = Read32(temp_r12 + 4u);
                    ctx.R5 = Read32(temp_r12 + 8u);
                    Cycles -= CPUTiming.SequentialSaving(temp_r12, 3);
                    ctx.R13 = (ctx.R13 + 12u);
                    ctx.R3 = Read32(ctx.R13);
                    ctx.R13 = (ctx.R13 + 4u);
                    temp_r14 = ctx.R3;
                    Cycles += CPUTiming.JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                    // A target equal to ret_0 is the normal return. An address listed in the
                    // switch jumps to that block, and 0x3802D26 reruns the epilogue. Other
                    // addresses from 0x3802C46 up to 0x3802D33 throw, since 0x3802C46 + 0xEE =
                    // 0x3802D34.
                    if ((temp_r14 & ~1u) == ret_0) goto after_25;
                    switch (temp_r14 & ~1u) {
                        case 0x3802C54: goto block_0;
                        case 0x3802C5E: goto block_1;
                        case 0x3802C94: goto block_2;
                        case 0x3802CA2: goto block_3;
                        case 0x3802CAC: goto block_4;
                        case 0x3802CBA: goto block_6;
                        case 0x3802CC0: goto block_7;
                        case 0x3802CC8: goto block_8;
                        case 0x3802CD6: goto block_9;
                        case 0x3802CD8: goto block_10;
                        case 0x3802CE0: goto block_11;
                        case 0x3802CE2: goto block_12;
                        case 0x3802CE6: goto block_13;
                        case 0x3802CF8: goto block_15;
                        case 0x3802CFA: goto block_16;
                        case 0x3802CFE: goto block_17;
                        case 0x3802D04: goto block_18;
                        case 0x3802D0A: goto block_19;
                        case 0x3802D1A: goto block_21;
                        case 0x3802D1E: goto block_22;
                        case 0x3802D22: goto block_23;
                        case 0x3802D26: continue;
                    }
                    if ((temp_r14 & ~1u) - 0x3802C46u < 0xEEu) throw Recomp.JumpError("FUN_03802C44", 0x3802D2Au, temp_r14);
                    uint tailRet = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r14);
                    Recomp.TailJump(ctx, tailRet, ret_0);
                    break;
                } while (true);
                after_25:;
                // The Thumb bit is taken from bit 0 of the popped return address rather than from
                // R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_r14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
