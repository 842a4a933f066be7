/*
 * Recompiled ARM7 routines that run on a RecompContext register file, emulated memory and a cycle
 * scheduler. FUN_027F3BC0 checks a record passed in R0 through a helper and two halfword flag
 * bits. If the record passes, it fills a 44-byte stack block describing it, hands that block to
 * FUN_027F46B4 and may make two more helper calls. FUN_027F3C74 starts a scan only when a halfword
 * in a global structure equals 0x13. FUN_027F3CEC and static_2_027F3CB8 then loop over fixed
 * 6-byte entries, and static_2_027F3D08 steps through variable-length ones, sharing state only in
 * R5 to R9 and leaving through static_2_027F4034 on the first nonzero helper result. Each call
 * site stores its return address in R14 and uses the same value as a resume key, so an unwound run
 * can re-enter just after that call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F3BC0(RecompContext ctx) { Recomp.NoteEntry(41892800u);
            uint __target = ctx.R14 & ~1u;
            // On re-entry after an unwind, control jumps straight to the label after the call
            // whose return address is being resumed. This skips the prologue and every step before
            // that call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41892824u)) goto L_027F3BE0;
                if (Recomp.TakePendingResume(41892856u)) goto L_027F3BF8;
                if (Recomp.TakePendingResume(41892872u)) goto L_027F3C08;
                if (Recomp.TakePendingResume(41892928u)) goto L_027F3C40;
                if (Recomp.TakePendingResume(41892952u)) goto L_027F3C58;
                if (Recomp.TakePendingResume(41892964u)) goto L_027F3C70;
            }
            // PUSH   {r3, r4, r14}
            Scheduler.Cycles += 38;
            Recomp.NoteBlock(ctx, 41892800u);
            // Scheduler events run before the block once the added cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41892800u);
            // Emulates STMDB SP!: R3, R4 and R14 are stored ascending from SP-12, and SP ends 12
            // lower. The LDM in the epilogue reads these same three slots back.
            uint addr = ctx.R13;
            uint regList = addr - 12;
            Memory.Write32(regList, ctx.R3); regList += 0x04;
            Memory.Write32(regList, ctx.R4); regList += 0x04;
            Memory.Write32(regList, ctx.R14); regList += 0x04;
            // Sequential accesses cost less than separate ones, so the saving for three words is
            // subtracted from the flat charge added above.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 12, 3); // STM
            ctx.R13 = addr - 12;
            // SUB    SP, SP, #0x2c
            ctx.R13 = ctx.R13 - 0x2c;
            // MOV    r4, r0
            ctx.R4 = ctx.R0;
            // ADD    r0, r4, #0x1e
            ctx.R0 = ctx.R4 + 30u;
            // MOV    r1, #0x50
            ctx.R1 = 80u;
            Scheduler.Cycles += 22;
            // BL     FUN_027f2a34
            ctx.R14 = 41892824u;
            Recomp.PushActiveCall(41892824u);
            Funcs.FUN_027F2A34(ctx);
            Recomp.PopActiveCall();
            // During an unwind, returning here lets the unwind keep climbing unless this call site
            // is the resume point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41892824u)) return;
            L_027F3BE0:
            // CMP    r0, #0x0
            Scheduler.Cycles += 8;
            // CMP against zero: Z is set only when R0 is 0, C is always true because every
            // unsigned value is at least 0, and V is always false.
            ctx.Z = (ctx.R0 - 0x00000000u) == 0;
            ctx.N = (int)(ctx.R0 - 0x00000000u) < 0;
            ctx.C = (ctx.R0 >= 0x00000000u);
            ctx.V = (int)((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ (ctx.R0 - 0x00000000u))) < 0;
            // BNE    LAB_027f3c24
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027F3C24;
            }
            Scheduler.Cycles += 14;
            // LDRH   r0, [r4, #0x24]
            ctx.R0 = Loads.Halfword(ctx.R4 + 36u);
            // TST    r0, #0x1
            uint test_a = ctx.R0;
            uint test_b = 1u;
            // If bit 0 of the halfword at record+36 is set, the code goes directly to building the
            // block. Otherwise bit 15 of the halfword at record+8 must be set. Example: +36 =
            // 0x0002 and +8 = 0x8000 proceeds, while +8 = 0x7FFF exits.
            ctx.Z = (test_a & test_b) == 0;
            ctx.N = (int)(test_a & test_b) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
            } else {
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
                ctx.Z = (ctx.R0 & 32768u) == 0;
                ctx.N = (int)(ctx.R0 & 32768u) < 0;
                ctx.C = false;
                // BEQ    LAB_027f3c24
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L_027F3C24;
                }
            }
            L_027F3BF8:
            // ADD    r1, SP, #0x0
            Scheduler.Cycles += 16;
            // R1 is the 44-byte area reserved by SUB SP, #0x2c. FUN_037FE800 receives 0, that
            // address and 44, which matches the area's size, before any fields are written into
            // it.
            ctx.R1 = ctx.R13;
            // MOV    r0, #0x0
            ctx.R0 = 0;
            // MOV    r2, #0x2c
            ctx.R2 = 44;
            Scheduler.Cycles += 4;
            // BL     FUN_037fe800
            ctx.R14 = 41892872u;
            Recomp.PushActiveCall(41892872u);
            Funcs.FUN_037FE800(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41892872u)) return;
            L_027F3C08:
            // ADD    r0, r4, #0x2c
            Scheduler.Cycles += 92;
            // Block layout written here: the word at +0 is record+44, the halfword at +8 copies
            // the record's halfword at +6, and the halfword at +12 gets 0x800 only on the
            // bit-clear path below.
            ctx.R0 = ctx.R4 + 44u;
            // STR    r0, [SP, #0x0]
            Memory.Write32(ctx.R13, ctx.R0);
            // LDRH   r1, [r4, #0x6]
            ctx.R1 = Loads.Halfword(ctx.R4 + 6u);
            // LDR    r0, [PTR_DAT_027f3c70]
            ctx.R0 = Loads.Word(0x027F3C70u);
            // STRH   r1, [SP, #0x8]
            Memory.Write16(ctx.R13 + 8u, (ushort)ctx.R1);
            // LDR    r0, [r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // ADD    r0, r0, #0x300
            ctx.R0 = ctx.R0 + 768u;
            // LDRH   r0, [r0, #0x3a]
            ctx.R0 = Loads.Halfword(ctx.R0 + 58u);
            // LSL    r0, r0, #0x1e
            ctx.R0 = ctx.R0 << 30;
            // LSRS   r0, r0, #0x1f
            uint lsr_result = ctx.R0 >> 31;
            // LSL #30 followed by LSRS #31 isolates bit 1 of the halfword. Example: 0x0006 becomes
            // 0x80000000 and then 1, clearing Z; 0x0004 yields 0, setting Z. C receives bit 30 of
            // the shifted value, which is bit 0 of the original.
            ctx.N = (int)lsr_result < 0;
            ctx.Z = lsr_result == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = lsr_result;
            // MOVEQ  r0, #0x800
            if (ctx.Z) ctx.R0 = 2048;
            // STREQH r0, [SP, #0xc]
            if (ctx.Z) { Scheduler.Cycles += 14;
                // Only when bit 1 is clear does R0 become 2048 and get stored at SP+12. When the
                // bit is set, this method does not write +12, and R0 is overwritten by MOV r0, SP.
                Memory.Write16(ctx.R13 + 12u, (ushort)ctx.R0);
            }
            // MOV    r0, SP
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += 22;
            // BL     FUN_027f46b4
            ctx.R14 = 41892928u;
            Recomp.PushActiveCall(41892928u);
            Funcs.FUN_027F46B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41892928u)) return;
            L_027F3C40:
            // LDRH   r0, [SP, #0xa]
            Scheduler.Cycles += 18;
            // This method does not write SP+10 itself. If bit 0 of that halfword is set,
            // FUN_027F2634 is called with record+30.
            ctx.R0 = Loads.Halfword(ctx.R13 + 10u);
            // AND    r0, r0, #0x1
            ctx.R0 = ctx.R0 & 1u;
            // CMP    r0, #0x1
            ctx.Z = (ctx.R0 - 0x1u) == 0;
            ctx.N = (int)(ctx.R0 - 0x1u) < 0;
            ctx.C = (ctx.R0 >= 0x1u);
            ctx.V = (int)((ctx.R0 ^ 0x1u) & (ctx.R0 ^ (ctx.R0 - 0x1u))) < 0;
            // BNE    LAB_027f3c64
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027F3C64;
            }
            Scheduler.Cycles += 8;
            // ADD    r0, r4, #0x1e
            ctx.R0 = ctx.R4 + 30u;
            Scheduler.Cycles += 22;
            // BL     FUN_027f2634
            ctx.R14 = 41892952u;
            Recomp.PushActiveCall(41892952u);
            Funcs.FUN_027F2634(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41892952u)) return;
            L_027F3C58:
            // CMP    r0, #0x0
            Scheduler.Cycles += 8;
            ctx.Z = (ctx.R0 - 0x00000000u) == 0;
            ctx.N = (int)(ctx.R0 - 0x00000000u) < 0;
            ctx.C = (ctx.R0 >= 0x00000000u);
            ctx.V = (int)((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ (ctx.R0 - 0x00000000u))) < 0;
            // BEQ    LAB_027f3c64
            if (ctx.Z) {
                // A zero from FUN_027F2634 skips the last call; a nonzero value is passed on in R0
                // to FUN_027F1AEC.
                Scheduler.Cycles += 22;
            } else {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // BL     FUN_027f1aec
                ctx.R14 = 41892964u;
                Recomp.PushActiveCall(41892964u);
                Funcs.FUN_027F1AEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41892964u)) return;
            }
            L_027F3C70:
            L_027F3C24:
            L_027F3C64:
            do {
                // ADD    SP, SP, #0x2c
                Scheduler.Cycles += 14;
                // Every exit path ends here. The 44-byte area is released, and R3, R4 and R14 are
                // reloaded from the slots written at entry.
                ctx.R13 = ctx.R13 + 0x2c;
                uint addr2 = ctx.R13;
                uint regList2 = addr2;
                ctx.R3 = Memory.Read32(regList2); regList2 += 0x04;
                ctx.R4 = Memory.Read32(regList2); regList2 += 0x04;
                ctx.R14 = Memory.Read32(regList2); regList2 += 0x04;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 3); // LDM
                ctx.R13 = addr2 + 12;
                uint jmp_target_2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmp_target_2, (jmp_target_2 & 1u) != 0);
                // A return to the caller's address (low bit cleared) ends the call normally. Two
                // in-function addresses map to labels, and any other address inside the function's
                // range throws JumpError. Targets outside that range go through IndirectJump and
                // TailJump.
                if ((jmp_target_2 & ~1u) == __target) break;
                if ((jmp_target_2 & ~1u) == 0x027F3BF8u) goto L_027F3BF8;
                if ((jmp_target_2 & ~1u) == 0x027F3C64u) goto L_027F3C70;
                if ((jmp_target_2 & ~1u) >= 0x027F3BC2u && (jmp_target_2 & ~1u) < 0x027F3C70u) throw Recomp.JumpError("FUN_027F3BC0", 0x027F3C6Cu, jmp_target_2);
                uint return_address_2 = ctx.R14;
                Recomp.IndirectJump(ctx, jmp_target_2);
                Recomp.TailJump(ctx, return_address_2, __target);
            } while (false);
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of the popped R14, as an interworking
            // return does.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFFu);
        }

        public static void FUN_027F3C74(RecompContext ctx) { Recomp.NoteEntry(41892980u);
            uint __target = ctx.R14 & ~1u;
            // PUSH   {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
            Scheduler.Cycles += 68;
            Recomp.NoteBlock(ctx, 41892980u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41892980u);
            uint addr = ctx.R13;
            // Ten registers take 40 bytes, followed by a further 48 bytes of locals.
            uint regList = addr - 0x28;
            Memory.Write32(regList, ctx.R3); regList += 0x04;
            Memory.Write32(regList, ctx.R4); regList += 0x04;
            Memory.Write32(regList, ctx.R5); regList += 0x04;
            Memory.Write32(regList, ctx.R6); regList += 0x04;
            Memory.Write32(regList, ctx.R7); regList += 0x04;
            Memory.Write32(regList, ctx.R8); regList += 0x04;
            Memory.Write32(regList, ctx.R9); regList += 0x04;
            Memory.Write32(regList, ctx.R10); regList += 0x04;
            Memory.Write32(regList, ctx.R11); regList += 0x04;
            Memory.Write32(regList, ctx.R14); regList += 0x04;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 0x28, 10); // STM
            ctx.R13 = addr - 0x28;
            // SUB    SP, SP, #0x30
            ctx.R13 = ctx.R13 - 0x30;
            // LDR    r2, [PTR_DTCM_027f4040]
            ctx.R2 = Loads.Word(0x027F4040u);
            // MOV    r5, r0
            ctx.R5 = ctx.R0;
            // LDR    r2, [r2, #0x0]
            ctx.R2 = Loads.Word(ctx.R2);
            // MOV    r4, r1
            ctx.R4 = ctx.R1;
            // ADD    r0, r2, #0x400
            ctx.R0 = ctx.R2 + 1024u;
            // LDRH   r1, [r0, #0x4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
            // ADD    r0, r2, #0x4
            ctx.R0 = ctx.R2 + 4u;
            // CMP    r1, #0x13
            ctx.Z = (ctx.R1 - 0x13u) == 0;
            ctx.N = (int)(ctx.R1 - 0x13u) < 0;
            ctx.C = (ctx.R1 >= 0x13u);
            // The halfword at base+0x404 is compared with 0x13. R6 = base+4+0x400 is the same
            // address, so later fields are read relative to that halfword. Example: a base of
            // 0x1000 gives both 0x1404.
            ctx.V = (int)((ctx.R1 ^ 0x13u) & (ctx.R1 ^ (ctx.R1 - 0x13u))) < 0;
            // ADD    r6, r0, #0x400
            ctx.R6 = ctx.R0 + 1024u;
            // BNE    LAB_027f4030
            if (!ctx.Z) {
                // Any value other than 0x13 leaves through static_2_027F4034 without scanning.
                Scheduler.Cycles += 22;
                uint return_address = ctx.R14;
                Funcs.static_2_027F4034(ctx);
                Recomp.TailJump(ctx, return_address, __target);
                return;
            }
            Scheduler.Cycles += 24;
            // LDR    r0, [r6, #0x18]
            ctx.R0 = Loads.Word(ctx.R6 + 24u);
            // LDR    r7, [r6, #0x1c]
            ctx.R7 = Loads.Word(ctx.R6 + 28u);
            // ADD    r9, r0, #0x4e
            ctx.R9 = ctx.R0 + 78u;
            // MOV    r8, #0x0
            ctx.R8 = 0;
            Scheduler.Cycles += 22;
            // B      LAB_027f3cec
            uint tail_return = ctx.R14;
            // Loop state travels only in R5 to R9, which the tail call leaves untouched.
            Funcs.FUN_027F3CEC(ctx);
            Recomp.TailJump(ctx, tail_return, __target);
        }

        public static void static_2_027F3CB8(RecompContext ctx) { Recomp.NoteEntry(41893048u);
            uint __target = ctx.R14 & ~1u;
            // A resume re-enters right after the helper call, relying on R5 to R9 and R0 already
            // holding their values.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41893060u)) goto L_027F3CB8;
            // MOV    r0, r9
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 41893048u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41893048u);
            ctx.R0 = ctx.R9;
            // ADD    r1, r5, #0x24
            ctx.R1 = ctx.R5 + 36u;
            Scheduler.Cycles += 22;
            // BL     FUN_027eaff8
            ctx.R14 = 41893060u;
            Recomp.PushActiveCall(41893060u);
            // FUN_027EAFF8 is called with R0 = the current 6-byte entry and R1 = R5+36, where R5
            // is the R0 passed to FUN_027F3C74.
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41893060u)) return;
            L_027F3CB8:
            // CMP    r0, #0x0
            Scheduler.Cycles += 32;
            ctx.Z = (ctx.R0 - 0x00000000u) == 0;
            ctx.N = (int)(ctx.R0 - 0x00000000u) < 0;
            ctx.C = (ctx.R0 >= 0x00000000u);
            ctx.V = (int)((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ (ctx.R0 - 0x00000000u))) < 0;
            // MOVNE  r0, #0x1
            if (!ctx.Z) ctx.R0 = 1;
            // LSLNE  r0, r0, r8
            if (!ctx.Z) { Scheduler.Cycles += 2;
                // On a nonzero result, 1 << R8 is shifted up 16 and back down, which trims it to
                // 16 bits before it is ORed into the halfword at R7+6. Example: R8 = 3 gives 8, so
                // 0x0001 becomes 0x0009. For R8 from 16 to 31 the bit is shifted out, and the
                // halfword is rewritten unchanged.
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R8 & 0xFF);
            }
            // LDRNEH r1, [r7, #0x6]
            if (!ctx.Z) { Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R7 + 6u);
            }
            // LSLNE  r0, r0, #0x10
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 << 16;
            }
            // ORRNE  r0, r1, r0, LSR #0x10
            if (!ctx.Z) {
                ctx.R0 = ctx.R1 | (ctx.R0 >> 16);
            }
            // STRNEH r0, [r7, #0x6]
            if (!ctx.Z) { Scheduler.Cycles += 14;
                Memory.Write16(ctx.R7 + 6u, (ushort)ctx.R0);
            }
            // BNE    LAB_027f4030
            if (!ctx.Z) {
                // The first matching entry ends the scan; later entries are not tested.
                Scheduler.Cycles += 22;
                uint return_address = ctx.R14;
                Funcs.static_2_027F4034(ctx);
                Recomp.TailJump(ctx, return_address, __target);
                return;
            }
            Scheduler.Cycles += 8;
            // ADD    r9, r9, #0x6
            ctx.R9 = ctx.R9 + 6u;
            // ADD    r8, r8, #0x1
            ctx.R8 = ctx.R8 + 1u;
            Funcs.FUN_027F3CEC(ctx);
        }

        public static void FUN_027F3CEC(RecompContext ctx) { Recomp.NoteEntry(41893100u);
            uint __target = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 41893100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41893100u);
            // LDR    r0, [r6, #0x18]
            ctx.R0 = Loads.Word(ctx.R6 + 24u);
            // LDRH   r0, [r0, #0x4c]
            ctx.R0 = Loads.Halfword(ctx.R0 + 76u);
            // CMP    r8, r0
            ctx.Z = (ctx.R8 - ctx.R0) == 0;
            ctx.N = (int)(ctx.R8 - ctx.R0) < 0;
            ctx.C = (ctx.R8 >= ctx.R0);
            ctx.V = (int)((ctx.R8 ^ ctx.R0) & (ctx.R8 ^ (ctx.R8 - ctx.R0))) < 0;
            // BLO    LAB_027f3cb8
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                uint return_address = ctx.R14;
                Funcs.static_2_027F3CB8(ctx);
                Recomp.TailJump(ctx, return_address, __target);
                return;
            }
            Scheduler.Cycles += 12;
            // ADD    r8, r7, #0xa
            ctx.R8 = ctx.R7 + 10u;
            // MOV    r9, #0x0
            ctx.R9 = 0;
            Scheduler.Cycles += 22;
            // B      LAB_027f3d28
            uint tail_return = ctx.R14;
            Funcs.FUN_027F3D28(ctx);
            Recomp.TailJump(ctx, tail_return, __target);
        }

        public static void static_2_027F3D08(RecompContext ctx) { Recomp.NoteEntry(41893128u);
            uint __target = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41893140u)) goto L_027F3D08;
            // ADD    r0, r5, #0x24
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 41893128u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41893128u);
            // The argument roles are swapped compared with the first loop: here R0 = R5+36 and R1
            // = entry+4.
            ctx.R0 = ctx.R5 + 36u;
            // ADD    r1, r8, #0x4
            ctx.R1 = ctx.R8 + 4u;
            Scheduler.Cycles += 22;
            // BL     FUN_027eaff8
            ctx.R14 = 41893140u;
            Recomp.PushActiveCall(41893140u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41893140u)) return;
            L_027F3D08:
            // CMP    r0, #0x0
            Scheduler.Cycles += 8;
            ctx.Z = (ctx.R0 - 0x00000000u) == 0;
            ctx.N = (int)(ctx.R0 - 0x00000000u) < 0;
            ctx.C = (ctx.R0 >= 0x00000000u);
            ctx.V = (int)((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ (ctx.R0 - 0x00000000u))) < 0;
            // BNE    LAB_027f4030
            if (!ctx.Z) {
                // A nonzero result ends the scan without setting any bit in R7+6.
                Scheduler.Cycles += 22;
                uint return_address = ctx.R14;
                Funcs.static_2_027F4034(ctx);
                Recomp.TailJump(ctx, return_address, __target);
                return;
            }
            Scheduler.Cycles += 14;
            // LDRH   r0, [r8]
            ctx.R0 = Loads.Halfword(ctx.R8);
            // ADD    r9, r9, #0x1
            ctx.R9 = ctx.R9 + 1u;
            // ADD    r8, r8, r0, LSL #0x1
            ctx.R8 = ctx.R8 + (ctx.R0 << 1);
            // The advanced cursor and incremented R9 go back to FUN_027F3D28 in registers.
            Funcs.FUN_027F3D28(ctx);
        }
    }
}
