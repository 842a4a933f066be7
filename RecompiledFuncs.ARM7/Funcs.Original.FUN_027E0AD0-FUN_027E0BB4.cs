using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;


namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x027E0AD0 - 0x027E0AFA
        /// </summary>
        public static void FUN_027E0AD0(RecompContext ctx) {
            // Saves R4 and LR and keeps the incoming R0 in R4. It then calls FUN_027E0228 with R0
            // = 0x8000, FUN_027E065C, FUN_027E0668 with R0 = 6 and R1 = 0x70, FUN_027E0674 with
            // the saved R0 and R1 = 1, and FUN_027E0680. Finally it restores R4 and returns
            // through the saved LR.
            Recomp.NoteEntry(0x027E0AD0);
            uint returnAddr = ctx.R14 & ~1u;
            // On resume this jumps straight past the interrupted call. Each address is the return
            // address given to PushActiveCall for that call, so the two lists must match. The
            // push, the entry cycle charge and the event check are all skipped on this path.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E0ADC)) goto ResumePoint_027E0ADC;
                if (Recomp.TakePendingResume(0x027E0AE0)) goto ResumePoint_027E0AE0;
                if (Recomp.TakePendingResume(0x027E0AE8)) goto ResumePoint_027E0AE8;
                if (Recomp.TakePendingResume(0x027E0AF0)) goto ResumePoint_027E0AF0;
                if (Recomp.TakePendingResume(0x027E0AF4)) goto ResumePoint_027E0AF4;
            }
            // This is the flat cost up to the first call; each later block adds its own after the
            // call returns.
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x027E0AD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0AD0);
            // 0x027E0AD0: push {r4, r14}
            uint pushBase = ctx.R13 - 8;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R14);
            // The push is first charged a flat count with the block. Then the amount
            // CPUTiming.SequentialSaving reports for two sequential words at pushBase is taken
            // off.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2);
            ctx.R13 = pushBase;
            // 0x027E0AD2: adds r4, r0, 0x0
            uint moved = ctx.R0 + 0;
            // Adding zero leaves R0 unchanged, so V always comes out false here.
            ctx.V = (int)((ctx.R0 ^ moved) & moved) < 0;
            ctx.R4 = moved;
            // 0x027E0AD4: movs r0, 0x2
            ctx.R0 = 2;
            // 0x027E0AD6: lsls r0, r0, 14
            uint shifted = ctx.R0 << 14;
            ctx.N = (int)shifted < 0; ctx.Z = shifted == 0;
            // For a left shift by 14, the carry is the last bit shifted out, bit 18 of the old
            // value. With R0 = 2 that bit is clear and the result is 0x8000.
            ctx.C = (ctx.R0 & 0x40000) != 0;
            ctx.R0 = shifted;
            Scheduler.Cycles += 18;
            // 0x027E0AD8: bl 0x027e0228
            ctx.R14 = 41814749;
            Recomp.PushActiveCall(0x027E0ADC);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at this return point, the method
            // leaves at once so the unwind carries on through the caller. PopActiveCall runs
            // first, so push and pop stay paired on both paths.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0ADC)) return;
            ResumePoint_027E0ADC:
            Scheduler.Cycles += 4;
            // 0x027E0ADC: bl 0x027e065c
            Scheduler.Cycles += 18;
            ctx.R14 = 41814753;
            Recomp.PushActiveCall(0x027E0AE0);
            Funcs.FUN_027E065C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0AE0)) return;
            ResumePoint_027E0AE0:
            Scheduler.Cycles += 8;
            // 0x027E0AE0: movs r0, 0x6
            ctx.R0 = 6;
            // 0x027E0AE2: movs r1, 0x70
            ctx.R1 = 112;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += 18;
            // 0x027E0AE4: bl 0x027e0668
            ctx.R14 = 41814761;
            Recomp.PushActiveCall(0x027E0AE8);
            Funcs.FUN_027E0668(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0AE8)) return;
            ResumePoint_027E0AE8:
            Scheduler.Cycles += 8;
            // 0x027E0AE8: adds r0, r4, 0x0
            uint sum = ctx.R4 + 0;
            // Adding zero means sum equals R4, so C and V are both false.
            ctx.C = sum < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sum) & sum) < 0;
            ctx.R0 = sum;
            // 0x027E0AEA: movs r1, 0x1
            ctx.R1 = 1;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += 18;
            // 0x027E0AEC: bl 0x027e0674
            ctx.R14 = 41814769;
            Recomp.PushActiveCall(0x027E0AF0);
            Funcs.FUN_027E0674(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0AF0)) return;
            ResumePoint_027E0AF0:
            Scheduler.Cycles += 4;
            // 0x027E0AF0: bl 0x027e0680
            Scheduler.Cycles += 18;
            ctx.R14 = 41814773;
            Recomp.PushActiveCall(0x027E0AF4);
            Funcs.FUN_027E0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0AF4)) return;
            ResumePoint_027E0AF4:
            Scheduler.Cycles += 10;
            // 0x027E0AF4: pop {r4}
            ctx.R4 = Memory.Read32(ctx.R13 + 0);
            ctx.R13 += 4;
            // 0x027E0AF6: pop {r3}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R13 += 4;
            // R3 holds the word stored from R14 at entry. While it still equals returnAddr, the bx
            // is an ordinary return.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // 0x027E0AF8: bx r3
            if ((ctx.R3 & ~1u) != returnAddr) {
                // The unsigned subtraction wraps for addresses below 0x027E0AD2, so one compare
                // rejects any target from 0x027E0AD2 to 0x027E0AF9. That range is inside this
                // body, where no label exists. The entry address itself still goes through
                // IndirectJump.
                if ((ctx.R3 & ~1u) - 0x027E0AD2 < 40) throw Recomp.JumpError("FUN_027E0AD0", 0x027E0AF8, ctx.R3);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            // Bit 5 of CPSR is the Thumb state flag; here it is set from bit 0 of the popped return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R3 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// 0x027E0AFC - 0x027E0BB4
        /// </summary>
        public static void FUN_027E0AFC(RecompContext ctx) {
            // Reads the word at R0 and takes bits 8 to 13 as a field from 0 to 63. A field of 36
            // or above clears bits 8 to 14. Otherwise the table picks one of four actions: clear
            // bit 14; set bit 14 and subtract 18 from the field; set bit 14 and subtract 24; or
            // clear bits 8 to 14. The field wraps modulo 64 and all other bits are kept.
            Recomp.NoteEntry(0x027E0AFC);
            uint returnAddr = ctx.R14 & ~1u;
            // These resume targets are the case labels, not call returns, because this routine
            // makes no calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E0B5A)) goto ResumePoint_027E0B5A;
                if (Recomp.TakePendingResume(0x027E0B62)) goto ResumePoint_027E0B62;
                if (Recomp.TakePendingResume(0x027E0B80)) goto ResumePoint_027E0B80;
                if (Recomp.TakePendingResume(0x027E0B9E)) goto ResumePoint_027E0B9E;
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027E0AFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0AFC);
            // 0x027E0AFC: ldr r1, [r0, 0x0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 0x027E0AFE: lsls r2, r1, 18
            ctx.R2 = ctx.R1 << 18;
            // 0x027E0B00: lsrs r2, r2, 26
            ctx.R2 = ctx.R2 >> 26;
            // 0x027E0B02: cmp r2, 0x23
            uint diff = ctx.R2 - 35;
            // R2 is bits 8 to 13 of the word, 0 to 63; for example, word 0x1400 gives 20. Only
            // fields up to 35 have a table entry, and bhi sends the rest to the clearing block.
            ctx.Z = diff == 0;
            ctx.C = ctx.R2 >= 35;
            ctx.V = (int)((ctx.R2 ^ 35u) & (ctx.R2 ^ diff)) < 0;
            // 0x027E0B04: bhi 0x027e0b9e
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 18;
                goto ResumePoint_027E0B9E;
            }
            Scheduler.Cycles += 14;
            // 0x027E0B06: adds r2, r2, r2
            uint doubled = ctx.R2 + ctx.R2;
            ctx.V = (int)((ctx.R2 ^ doubled) & (ctx.R2 ^ doubled)) < 0;
            ctx.R2 = doubled;
            // 0x027E0B08: add r2, pc
            ctx.R2 = ctx.R2 + 0x027E0B0C;
            // 0x027E0B0A: ldrh r2, [r2, 0x6]
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x6);
            // 0x027E0B0C: lsls r2, r2, 16
            ctx.R2 = ctx.R2 << 16;
            // 0x027E0B0E: asrs r2, r2, 16
            uint offset = (uint)((int)ctx.R2 >> 16);
            // An arithmetic shift right by 16 carries out bit 15. The shift pair sign-extends the
            // halfword, so a table entry may be a negative offset.
            ctx.C = (ctx.R2 & 0x8000) != 0;
            ctx.R2 = offset;
            // 0x027E0B10: add pc, r2
            uint tableTarget = 0x027E0B14 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            // The jump table is 36 signed halfwords starting at 0x027E0B12 (pc value 0x027E0B0C
            // plus 6), one entry for each field value 0 to 35. It ends at 0x027E0B5A, where the
            // first case begins. A target is 0x027E0B14 plus the entry, because pc reads as the
            // instruction address plus 4. Any target other than the four case labels throws.
            switch (tableTarget & ~1u) {
                case 0x027E0B5A: goto ResumePoint_027E0B5A;
                case 0x027E0B62: goto ResumePoint_027E0B62;
                case 0x027E0B80: goto ResumePoint_027E0B80;
                case 0x027E0B9E: goto ResumePoint_027E0B9E;
                default: throw Recomp.SwitchError("FUN_027E0AFC", 0x027E0B10, tableTarget);
            }
            // This case clears bit 14 only (mask 0xFFFFBFFF) and keeps the field.
            ResumePoint_027E0B5A:
            Scheduler.Cycles += 44;
            // 0x027E0B5A: ldr r2, =0xFFFFBFFF
            ctx.R2 = 4294950911;
            // 0x027E0B5C: ands r1, r2
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0B5E: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0B60: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                // A return address inside this body that matches a case label continues there
                // instead of leaving.
                switch (ctx.R14 & ~1u) {
                    case 0x027E0B5A: goto ResumePoint_027E0B5A;
                    case 0x027E0B62: goto ResumePoint_027E0B62;
                    case 0x027E0B80: goto ResumePoint_027E0B80;
                    case 0x027E0B9E: goto ResumePoint_027E0B9E;
                    default: break;
                }
                // This rejects a target from 0x027E0AFE to 0x027E0BB3 that matched none of the
                // labels above. Lower addresses wrap to large values and pass to IndirectJump.
                if ((ctx.R14 & ~1u) - 0x027E0AFE < 182) throw Recomp.JumpError("FUN_027E0AFC", 0x027E0B60, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            ResumePoint_027E0B62:
            Scheduler.Cycles += 66;
            // 0x027E0B62: movs r2, 0x1
            ctx.R2 = 1;
            // 0x027E0B64: adds r3, r1, 0x0
            ctx.R3 = ctx.R1;
            // 0x027E0B66: lsls r2, r2, 14
            ctx.R2 = ctx.R2 << 14;
            // 0x027E0B68: orrs r3, r2
            ctx.R3 = ctx.R3 | ctx.R2;
            // 0x027E0B6A: ldr r1, =0xFFFFC0FF
            ctx.R1 = 4294951167;
            // 0x027E0B6C: adds r2, r3, 0x0
            ctx.R2 = ctx.R3;
            // 0x027E0B6E: ands r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // 0x027E0B70: lsls r1, r3, 18
            ctx.R1 = ctx.R3 << 18;
            // 0x027E0B72: lsrs r1, r1, 26
            ctx.R1 = ctx.R1 >> 26;
            // 0x027E0B74: subs r1, 0x12
            uint fieldLess18 = ctx.R1 - 18;
            ctx.V = (int)((ctx.R1 ^ 18u) & (ctx.R1 ^ fieldLess18)) < 0;
            // The lsl 26 / lsr 18 pair keeps the low six bits of the difference at bits 8 to 13,
            // so the field wraps modulo 64. Field 20 gives 2 (0x200), and field 5 gives 51
            // (0x3300). The old field bits were masked off with 0xFFFFC0FF, and bit 14 was set
            // above.
            ctx.R1 = fieldLess18;
            // 0x027E0B76: lsls r1, r1, 26
            ctx.R1 = ctx.R1 << 26;
            // 0x027E0B78: lsrs r1, r1, 18
            ctx.C = (ctx.R1 & 0x20000) != 0; ctx.R1 = ctx.R1 >> 18;
            // 0x027E0B7A: orrs r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0B7C: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0B7E: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                switch (ctx.R14 & ~1u) {
                    case 0x027E0B5A: goto ResumePoint_027E0B5A;
                    case 0x027E0B62: goto ResumePoint_027E0B62;
                    case 0x027E0B80: goto ResumePoint_027E0B80;
                    case 0x027E0B9E: goto ResumePoint_027E0B9E;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0AFE < 182) throw Recomp.JumpError("FUN_027E0AFC", 0x027E0B7E, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            ResumePoint_027E0B80:
            Scheduler.Cycles += 66;
            // 0x027E0B80: movs r2, 0x1
            ctx.R2 = 1;
            // 0x027E0B82: adds r3, r1, 0x0
            ctx.R3 = ctx.R1;
            // 0x027E0B84: lsls r2, r2, 14
            ctx.R2 = ctx.R2 << 14;
            // 0x027E0B86: orrs r3, r2
            ctx.R3 = ctx.R3 | ctx.R2;
            // 0x027E0B88: ldr r1, =0xFFFFC0FF
            ctx.R1 = 4294951167;
            // 0x027E0B8A: adds r2, r3, 0x0
            ctx.R2 = ctx.R3;
            // 0x027E0B8C: ands r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // 0x027E0B8E: lsls r1, r3, 18
            ctx.R1 = ctx.R3 << 18;
            // 0x027E0B90: lsrs r1, r1, 26
            ctx.R1 = ctx.R1 >> 26;
            // 0x027E0B92: subs r1, 0x18
            uint fieldLess24 = ctx.R1 - 24;
            ctx.V = (int)((ctx.R1 ^ 24u) & (ctx.R1 ^ fieldLess24)) < 0;
            // This is the same as the case at 0x027E0B62 but with 24: field 30 gives 6, and field
            // 10 gives 50.
            ctx.R1 = fieldLess24;
            // 0x027E0B94: lsls r1, r1, 26
            ctx.R1 = ctx.R1 << 26;
            // 0x027E0B96: lsrs r1, r1, 18
            ctx.C = (ctx.R1 & 0x20000) != 0; ctx.R1 = ctx.R1 >> 18;
            // 0x027E0B98: orrs r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0B9A: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0B9C: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                switch (ctx.R14 & ~1u) {
                    case 0x027E0B5A: goto ResumePoint_027E0B5A;
                    case 0x027E0B62: goto ResumePoint_027E0B62;
                    case 0x027E0B80: goto ResumePoint_027E0B80;
                    case 0x027E0B9E: goto ResumePoint_027E0B9E;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0AFE < 182) throw Recomp.JumpError("FUN_027E0AFC", 0x027E0B9C, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            ResumePoint_027E0B9E:
            Scheduler.Cycles += 74;
            // Reads the word again instead of using R1, so the result does not rest on R1 when
            // this block is entered by resume. The two masks together make 0xFFFF80FF, which
            // clears bits 8 to 14.
            do {
                // 0x027E0B9E: ldr r2, [r0, 0x0]
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                // 0x027E0BA0: ldr r1, =0xFFFFBFFF
                ctx.R1 = 4294950911;
                // 0x027E0BA2: ands r2, r1
                ctx.R2 = ctx.R2 & ctx.R1;
                // 0x027E0BA4: ldr r1, =0xFFFFC0FF
                ctx.R1 = 4294951167;
                // 0x027E0BA6: ands r1, r2
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
                // 0x027E0BA8: str r1, [r0, 0x0]
                Memory.Write32(ctx.R0 + 0, ctx.R1);
                // 0x027E0BAA: bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // An ordinary return breaks out to the CPSR update.
                if ((ctx.R14 & ~1u) == returnAddr) break;
                switch (ctx.R14 & ~1u) {
                    case 0x027E0B5A: goto ResumePoint_027E0B5A;
                    case 0x027E0B62: goto ResumePoint_027E0B62;
                    case 0x027E0B80: goto ResumePoint_027E0B80;
                    case 0x027E0B9E: goto ResumePoint_027E0B9E;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0AFE < 182) throw Recomp.JumpError("FUN_027E0AFC", 0x027E0BAA, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// 0x027E0BB4 - 0x027E0C60
        /// </summary>
        public static void FUN_027E0BB4(RecompContext ctx) {
            // Uses the same field and table scheme as FUN_027E0AFC. The add cases act only when
            // bit 14 is set: they add 18 or 24 to the field and leave bit 14 set. With bit 14
            // clear they return without a store. Another case sets bit 14 alone, and fields above
            // 35 clear bits 8 to 14.
            Recomp.NoteEntry(0x027E0BB4);
            uint returnAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E0C12)) goto ResumePoint_027E0C12;
                if (Recomp.TakePendingResume(0x027E0C28)) goto ResumePoint_027E0C28;
                if (Recomp.TakePendingResume(0x027E0C3E)) goto ResumePoint_027E0C3E;
                if (Recomp.TakePendingResume(0x027E0C48)) goto ResumePoint_027E0C48;
                if (Recomp.TakePendingResume(0x027E0C54)) goto ResumePoint_027E0C54;
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027E0BB4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0BB4);
            // 0x027E0BB4: ldr r1, [r0, 0x0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 0x027E0BB6: lsls r2, r1, 18
            ctx.R2 = ctx.R1 << 18;
            // 0x027E0BB8: lsrs r2, r2, 26
            ctx.R2 = ctx.R2 >> 26;
            // 0x027E0BBA: cmp r2, 0x23
            uint diff = ctx.R2 - 35;
            ctx.Z = diff == 0;
            ctx.C = ctx.R2 >= 35;
            ctx.V = (int)((ctx.R2 ^ 35u) & (ctx.R2 ^ diff)) < 0;
            // 0x027E0BBC: bhi 0x027e0c48
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 18;
                goto ResumePoint_027E0C48;
            }
            Scheduler.Cycles += 14;
            // 0x027E0BBE: adds r3, r2, r2
            uint doubled = ctx.R2 + ctx.R2;
            ctx.V = (int)((ctx.R2 ^ doubled) & (ctx.R2 ^ doubled)) < 0;
            ctx.R3 = doubled;
            // 0x027E0BC0: add r3, pc
            ctx.R3 = ctx.R3 + 0x027E0BC4;
            // 0x027E0BC2: ldrh r3, [r3, 0x6]
            ctx.R3 = Loads.Halfword(ctx.R3 + 0x6);
            // 0x027E0BC4: lsls r3, r3, 16
            ctx.R3 = ctx.R3 << 16;
            // 0x027E0BC6: asrs r3, r3, 16
            uint offset = (uint)((int)ctx.R3 >> 16);
            ctx.C = (ctx.R3 & 0x8000) != 0;
            ctx.R3 = offset;
            // 0x027E0BC8: add pc, r3
            uint tableTarget = 0x027E0BCC + ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            // This table has the same layout as the one in FUN_027E0AFC: 36 halfwords from
            // 0x027E0BCA, ending at 0x027E0C12, added to 0x027E0BCC. Only the four labels listed
            // are valid targets.
            switch (tableTarget & ~1u) {
                case 0x027E0C12: goto ResumePoint_027E0C12;
                case 0x027E0C28: goto ResumePoint_027E0C28;
                case 0x027E0C3E: goto ResumePoint_027E0C3E;
                case 0x027E0C48: goto ResumePoint_027E0C48;
                default: throw Recomp.SwitchError("FUN_027E0BB4", 0x027E0BC8, tableTarget);
            }
            ResumePoint_027E0C12:
            Scheduler.Cycles += 6;
            // 0x027E0C12: lsls r3, r1, 17
            ctx.R3 = ctx.R1 << 17;
            // 0x027E0C14: lsrs r3, r3, 31
            uint bit14 = ctx.R3 >> 31;
            // R3 is bit 14 of the word. When it is clear, the branch goes to the bare return and
            // nothing is stored.
            ctx.N = (int)bit14 < 0; ctx.Z = bit14 == 0;
            ctx.C = (ctx.R3 & 0x40000000) != 0;
            ctx.R3 = bit14;
            // 0x027E0C16: beq 0x027e0c54
            if (ctx.Z) {
                Scheduler.Cycles += 18;
                goto ResumePoint_027E0C54;
            }
            Scheduler.Cycles += 52;
            // 0x027E0C18: ldr r3, =0xFFFFC0FF
            ctx.R3 = 4294951167;
            // 0x027E0C1A: adds r2, 0x12
            uint raised18 = ctx.R2 + 18;
            ctx.V = (int)((ctx.R2 ^ raised18) & (18u ^ raised18)) < 0;
            // The field rises by 18 modulo 64 and bit 14 stays set: field 2 gives 20, and field 50
            // gives 4.
            ctx.R2 = raised18;
            // 0x027E0C1C: ands r3, r1
            ctx.R3 = ctx.R3 & ctx.R1;
            // 0x027E0C1E: lsls r1, r2, 26
            ctx.R1 = ctx.R2 << 26;
            // 0x027E0C20: lsrs r1, r1, 18
            ctx.C = (ctx.R1 & 0x20000) != 0; ctx.R1 = ctx.R1 >> 18;
            // 0x027E0C22: orrs r1, r3
            ctx.R1 = ctx.R1 | ctx.R3;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0C24: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0C26: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                switch (ctx.R14 & ~1u) {
                    case 0x027E0C12: goto ResumePoint_027E0C12;
                    case 0x027E0C28: goto ResumePoint_027E0C28;
                    case 0x027E0C3E: goto ResumePoint_027E0C3E;
                    case 0x027E0C48: goto ResumePoint_027E0C48;
                    case 0x027E0C54: goto ResumePoint_027E0C54;
                    default: break;
                }
                // This rejects a target from 0x027E0BB6 to 0x027E0C5F that matched no label.
                if ((ctx.R14 & ~1u) - 0x027E0BB6 < 170) throw Recomp.JumpError("FUN_027E0BB4", 0x027E0C26, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            ResumePoint_027E0C28:
            Scheduler.Cycles += 6;
            // 0x027E0C28: lsls r3, r1, 17
            ctx.R3 = ctx.R1 << 17;
            // 0x027E0C2A: lsrs r3, r3, 31
            uint bit14Alt = ctx.R3 >> 31;
            ctx.N = (int)bit14Alt < 0; ctx.Z = bit14Alt == 0;
            ctx.C = (ctx.R3 & 0x40000000) != 0;
            ctx.R3 = bit14Alt;
            // 0x027E0C2C: beq 0x027e0c54
            if (ctx.Z) {
                Scheduler.Cycles += 18;
                goto ResumePoint_027E0C54;
            }
            Scheduler.Cycles += 52;
            // 0x027E0C2E: ldr r3, =0xFFFFC0FF
            ctx.R3 = 4294951167;
            // 0x027E0C30: adds r2, 0x18
            uint raised24 = ctx.R2 + 24;
            ctx.V = (int)((ctx.R2 ^ raised24) & (24u ^ raised24)) < 0;
            // This adds 24 the same way: field 6 gives 30, and field 50 gives 10.
            ctx.R2 = raised24;
            // 0x027E0C32: ands r3, r1
            ctx.R3 = ctx.R3 & ctx.R1;
            // 0x027E0C34: lsls r1, r2, 26
            ctx.R1 = ctx.R2 << 26;
            // 0x027E0C36: lsrs r1, r1, 18
            ctx.C = (ctx.R1 & 0x20000) != 0; ctx.R1 = ctx.R1 >> 18;
            // 0x027E0C38: orrs r1, r3
            ctx.R1 = ctx.R1 | ctx.R3;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0C3A: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0C3C: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                switch (ctx.R14 & ~1u) {
                    case 0x027E0C12: goto ResumePoint_027E0C12;
                    case 0x027E0C28: goto ResumePoint_027E0C28;
                    case 0x027E0C3E: goto ResumePoint_027E0C3E;
                    case 0x027E0C48: goto ResumePoint_027E0C48;
                    case 0x027E0C54: goto ResumePoint_027E0C54;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0BB6 < 170) throw Recomp.JumpError("FUN_027E0BB4", 0x027E0C3C, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            // This case sets bit 14 alone and leaves the field unchanged.
            ResumePoint_027E0C3E:
            Scheduler.Cycles += 24;
            // 0x027E0C3E: movs r2, 0x1
            ctx.R2 = 1;
            // 0x027E0C40: lsls r2, r2, 14
            ctx.C = (ctx.R2 & 0x40000) != 0; ctx.R2 = ctx.R2 << 14;
            // 0x027E0C42: orrs r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0C44: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // 0x027E0C46: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddr) {
                switch (ctx.R14 & ~1u) {
                    case 0x027E0C12: goto ResumePoint_027E0C12;
                    case 0x027E0C28: goto ResumePoint_027E0C28;
                    case 0x027E0C3E: goto ResumePoint_027E0C3E;
                    case 0x027E0C48: goto ResumePoint_027E0C48;
                    case 0x027E0C54: goto ResumePoint_027E0C54;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0BB6 < 170) throw Recomp.JumpError("FUN_027E0BB4", 0x027E0C46, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            // Clears bits 8 to 14 from a fresh read of the word. There is no return here; control
            // falls into the bx below.
            ResumePoint_027E0C48:
            Scheduler.Cycles += 72;
            // 0x027E0C48: ldr r2, [r0, 0x0]
            ctx.R2 = Loads.Word(ctx.R0 + 0);
            // 0x027E0C4A: ldr r1, =0xFFFFBFFF
            ctx.R1 = 4294950911;
            // 0x027E0C4C: ands r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // 0x027E0C4E: ldr r1, =0xFFFFC0FF
            ctx.R1 = 4294951167;
            // 0x027E0C50: ands r1, r2
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            // 0x027E0C52: str r1, [r0, 0x0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // This point is reached by fall-through from the clearing block and by the
            // bit-14-clear branches, which store nothing.
            ResumePoint_027E0C54:
            Scheduler.Cycles += 2;
            do {
                // 0x027E0C54: bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) == returnAddr) break;
                switch (ctx.R14 & ~1u) {
                    case 0x027E0C12: goto ResumePoint_027E0C12;
                    case 0x027E0C28: goto ResumePoint_027E0C28;
                    case 0x027E0C3E: goto ResumePoint_027E0C3E;
                    case 0x027E0C48: goto ResumePoint_027E0C48;
                    case 0x027E0C54: goto ResumePoint_027E0C54;
                    default: break;
                }
                if ((ctx.R14 & ~1u) - 0x027E0BB6 < 170) throw Recomp.JumpError("FUN_027E0BB4", 0x027E0C54, ctx.R14);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, savedLR, returnAddr);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
