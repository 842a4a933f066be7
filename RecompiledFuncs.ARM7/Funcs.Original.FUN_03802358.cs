/*
 * Runs one ARM7 routine in Thumb state against the shared register context, guest memory and the
 * scheduler's cycle counter. The 32-bit value in R0 drives it: bit 25 first zeroes a 16-entry
 * halfword table at 0x03807318, bits 16–19 choose the slot that receives R0's low halfword, and
 * bit 24 decides whether the table is then parsed. When it is parsed, the high byte of entry 0 is
 * a code. Codes 0x22–0x2C go through a jump table read from guest memory to paths that build
 * arguments from later entries. Other codes go straight to FUN_03801AA8. FUN_038019E8 is called on
 * out-of-range values and when FUN_03801AA8 returns zero. Resuming can enter at fifteen listed
 * addresses, and exit pops a return word that may lead to an indirect jump.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Address: 0x03802358
        public static void FUN_03802358(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x03802358);
            // Bit 0 is cleared so that the epilogue can compare a popped target with this value
            // whatever its Thumb bit is.
            var __lrReturn = ctx.R14 & 0xFFFFFFFEu;
            // The listed addresses are tried in order, and the first one taken jumps straight into
            // its block, skipping the prologue; if none is taken, execution starts from the top
            // like a normal call.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802368u))
                    goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802372u))
                    goto L1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038023C0u))
                    goto L2;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038023E2u))
                    goto L3;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038023E4u))
                    goto L4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038023FAu))
                    goto L5;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038023FCu))
                    goto L6;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802412u))
                    goto L7;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802428u))
                    goto L8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380242Eu))
                    goto L9;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380243Cu))
                    goto L10;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802446u))
                    goto L11;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802456u))
                    goto L12;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380245Eu))
                    goto L13;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03802462u))
                    goto L14;
            }
            // Each block adds its base cycle cost first and lets the scheduler run due events
            // before any register or memory work in that block.
            NTRModern.ARM7.Scheduler.Cycles += 10;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03802358u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03802358);
            var __rv1 = ctx.R13;
            var __base = __rv1 - 0x00000020;
            // R1–R7 and R14 are stored as eight words, lowest register at the lowest address,
            // which is the layout the epilogue reads back; the timing helper then subtracts the
            // cycles saved by a sequential eight-word transfer.
            NTRModern.ARM7.Memory.Write32(__base, ctx.R1); NTRModern.ARM7.Memory.Write32(__base + 0x00000004, ctx.R2); NTRModern.ARM7.Memory.Write32(__base + 0x00000008, ctx.R3); NTRModern.ARM7.Memory.Write32(__base + 0x0000000C, ctx.R4);
            NTRModern.ARM7.Memory.Write32(__base + 0x00000010, ctx.R5); NTRModern.ARM7.Memory.Write32(__base + 0x00000014, ctx.R6); NTRModern.ARM7.Memory.Write32(__base + 0x00000018, ctx.R7); NTRModern.ARM7.Memory.Write32(__base + 0x0000001C, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__base, 8);
            ctx.R13 = __rv1 - 0x00000020;
            // R1 becomes 0x02000000, so this tests bit 25 of R0; when it is clear the clearing
            // loop is skipped.
            ctx.R1 = 0x00000002;
            ctx.R1 = ctx.R1 << 24;
            var __rvOp001 = ctx.R1 & ctx.R0;
            ctx.Z = __rvOp001 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L1;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 10;
                // Sets up the loop: R4 is the index, R7 the table base and R5 the zero value that
                // is stored.
                ctx.R4 = 0x00000000;
                ctx.R7 = 0x03807318;
                ctx.R5 = ctx.R4;
            }
            L0:;
            NTRModern.ARM7.Scheduler.Cycles += 10;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03802368u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03802368);
            // Writes R5 at base + index*2 and then repeats while the incremented index is
            // signed-less-than 16, so indices 0 to 15 are written, 32 bytes in all. After index
            // 15, R4 is 16 and 16 − 16 gives N = V = false, which ends the loop.
            ctx.R1 = ctx.R4 << 1;
            ctx.R4 = ctx.R4 + 0x00000001;
            NTRModern.ARM7.Memory.Write16(ctx.R7 + ctx.R1, (ushort)(ctx.R5));
            var __rvOp010 = ctx.R4;
            var __rvOp011 = 0x00000010u;
            var __rvOp012 = __rvOp010 - __rvOp011;
            ctx.N = (int)__rvOp012 < 0;
            ctx.V = (int)((__rvOp010 ^ __rvOp011) & (__rvOp010 ^ __rvOp012)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L0;
            }
            L1:;
            NTRModern.ARM7.Scheduler.Cycles += 26;
            // Takes bits 16–19 of R0 as a slot 0–15 and doubles it into a byte offset. For R0 =
            // 0x01031234 the slot is 3, so 0x1234 is stored at 0x0380731E.
            ctx.R1 = 0x0000000F;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R4 = ctx.R1 << 1;
            ctx.R1 = 0x03807318;
            // R7 becomes 0x01000000 and is not changed on the paths below, where R7 << 1 =
            // 0x02000000 is the lower bound of each address check.
            ctx.R7 = 0x00000001;
            var __rvShift = ctx.R7 << 24;
            // The carry takes the last bit shifted out, bit 8 of the old value, which is 0 here.
            ctx.C = (ctx.R7 & 0x00000100) != 0;
            ctx.R7 = __rvShift;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + ctx.R4, (ushort)(ctx.R0));
            // Bit 24 of R0 decides whether the table is parsed; when it is clear, the routine has
            // only stored the halfword and leaves through the epilogue.
            var __rvOp013 = ctx.R0 & ctx.R7;
            ctx.N = (int)__rvOp013 < 0;
            ctx.Z = __rvOp013 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L14;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 28;
                // The high byte of entry 0 becomes the code in R4 and R5. R0 holds the table base
                // and R1 the whole of entry 0, whose low byte the later paths use. Entry 0 =
                // 0x2A07 gives code 0x2A.
                ctx.R0 = 0x03807318;
                ctx.R4 = 0x000000FF;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                ctx.R4 = ctx.R4 << 8;
                ctx.R4 = ctx.R4 & ctx.R1;
                ctx.R4 = ctx.R4 << 8;
                ctx.R4 = ctx.R4 >> 16;
                ctx.R5 = ctx.R4;
            }
            // Subtracting 0x22 and comparing unsigned with 10 sends codes above 0x2C to L11, and
            // codes below 0x22 go there too because they wrap to large values. Codes 0x22 to 0x2C
            // leave an index from 0 to 10.
            ctx.R5 = ctx.R5 - 0x00000022;
            var __rvOp014 = ctx.R5;
            var __rvOp015 = 0x0000000Au;
            var __rvOp016 = __rvOp014 - __rvOp015;
            ctx.Z = __rvOp016 == 0;
            ctx.C = __rvOp014 >= __rvOp015;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L11;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The index picks a signed halfword at 0x038023AA + 2*index, and the target is
            // 0x038023AC plus that offset; index 3 reads the halfword at 0x038023B0.
            ctx.R5 = ctx.R5 + ctx.R5;
            ctx.R5 = ctx.R5 + 0x038023A4;
            ctx.R5 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x00000006);
            ctx.R5 = ctx.R5 << 16;
            ctx.R5 = (uint)((int)ctx.R5 >> 16);
            var __dispatch = 0x038023ACu + ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__dispatch, true);
            var __dispatchTarget = __dispatch & 0xFFFFFFFEu;
            // Only five targets inside this routine are accepted; any other value from the guest
            // table throws a switch error naming this routine and the dispatch address.
            if (__dispatchTarget > 0x038023E4) {
                switch (__dispatchTarget) {
                    case 0x03802412: goto L7;
                    case 0x0380243C: goto L10;
                    case 0x03802446: goto L11;
                }
                throw LibRecomp.ARM7.Recomp.SwitchError("FUN_03802358", 0x038023A8u, __dispatch);
            } else {
                switch (__dispatchTarget) {
                    case 0x038023C0: goto L2;
                    case 0x038023E4: goto L4;
                    default: throw LibRecomp.ARM7.Recomp.SwitchError("FUN_03802358", 0x038023A8u, __dispatch);
                }
            }
            L2:;
            // Builds R2 from the low byte of entry 0 in bits 24–31, entry 1 in bits 8–23 and the
            // high byte of entry 2 in bits 0–7. Entries 0x2A02, 0x0012 and 0x3456 give 0x02001234.
            NTRModern.ARM7.Scheduler.Cycles += 30;
            ctx.R5 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000004);
            ctx.R2 = 0x000000FF;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000002);
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = ctx.R2 & ctx.R5;
            ctx.R1 = ctx.R1 << 24;
            ctx.R0 = ctx.R0 << 8;
            ctx.R2 = ctx.R2 >> 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = ctx.R7 << 1;
            // Unsigned values in [0x02000000, 0x03000000) go on to L11 with R2 unchanged, and
            // values outside that range fall through L3 to L8. The example 0x02001234 is in range.
            var __rvOp017 = ctx.R2;
            var __rvOp018 = ctx.R0;
            ctx.C = __rvOp017 >= __rvOp018;
            if (!ctx.C) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R0 = 0x00000003;
                ctx.R0 = ctx.R0 << 24;
                var __rvOp019 = ctx.R2;
                var __rvOp020 = ctx.R0;
                ctx.C = __rvOp019 >= __rvOp020;
                if (!ctx.C) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L11;
                }
            }
            // L3 and L5 only add cycles and branch to L8; they exist as labels so a resume or
            // popped target at their addresses lands here.
            L3:;
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L8;
            L4:;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Here R2 is entry 4 in the high half and entry 5 in the low half, checked against the
            // same range. In range goes to L6, otherwise through L5 to L8.
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000008);
            ctx.R3 = ctx.R2 << 16;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x0000000A);
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.R3 = ctx.R7 << 1;
            var __rvOp021 = ctx.R2;
            var __rvOp022 = ctx.R3;
            ctx.C = __rvOp021 >= __rvOp022;
            if (!ctx.C) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R3 = 0x00000003;
                ctx.R3 = ctx.R3 << 24;
                var __rvOp023 = ctx.R2;
                var __rvOp024 = ctx.R3;
                ctx.C = __rvOp023 >= __rvOp024;
                if (!ctx.C) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L6;
                }
            }
            L5:;
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L8;
            L6:;
            NTRModern.ARM7.Scheduler.Cycles += 28;
            // R6 gets the low byte of entry 0 in bits 16–23 with entry 1 below it, and R3 gets
            // entry 2 in the high half with entry 3 in the low half. R2 keeps the value checked at
            // L4.
            ctx.R1 = ctx.R1 << 24;
            ctx.R3 = ctx.R1 >> 8;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000002);
            ctx.R6 = ctx.R3;
            ctx.R6 = ctx.R6 | ctx.R1;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000004);
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000006);
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L11;
            L7:;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Same range check on entry 3 in the high half and entry 4 in the low half; in range
            // continues at L9.
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000006);
            ctx.R3 = ctx.R2 << 16;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000008);
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.R3 = ctx.R7 << 1;
            var __rvOp025 = ctx.R2;
            var __rvOp026 = ctx.R3;
            ctx.C = __rvOp025 >= __rvOp026;
            if (!ctx.C) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R3 = 0x00000003;
                ctx.R3 = ctx.R3 << 24;
                var __rvOp027 = ctx.R2;
                var __rvOp028 = ctx.R3;
                ctx.C = __rvOp027 >= __rvOp028;
                if (!ctx.C) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L9;
                }
            }
            L8:;
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // L8 calls FUN_038019E8 with the code in R0 and 2 in R1. Adding zero is a flag-setting
            // move, and N and Z come from loading 2.
            var __rvOp029 = ctx.R4;
            var __rvOp030 = 0x00000000u;
            var __rvOp031 = __rvOp029 + __rvOp030;
            ctx.C = __rvOp031 < __rvOp029;
            ctx.V = (int)((__rvOp029 ^ __rvOp031) & (__rvOp030 ^ __rvOp031)) < 0;
            ctx.R0 = __rvOp031;
            ctx.R1 = 0x00000002;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L13;
            L9:;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // R6 is built as at L6, from entry 0's low byte in bits 16–23 and entry 1 below it,
            // while R3 is entry 2 alone.
            ctx.R1 = ctx.R1 << 24;
            ctx.R3 = ctx.R1 >> 8;
            ctx.R6 = ctx.R3;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000002);
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000004);
            ctx.R6 = ctx.R6 | ctx.R1;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L11;
            L10:;
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Only R6 is built here, from entry 0's low byte and entry 1; R2 and R3 keep whatever
            // they held on arrival.
            ctx.R1 = ctx.R1 << 24;
            ctx.R1 = ctx.R1 >> 8;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x00000002);
            ctx.R6 = ctx.R1;
            ctx.R6 = ctx.R6 | ctx.R0;
            L11:;
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // These two words go to the lowest frame slots, where R1 and R2 were saved at entry,
            // so the epilogue later reloads R3's and R2's current values into R1 and R2. The call
            // then gets R0 = 1, R1 = code, R2 = 3 and R3 = R6.
            NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R3);
            NTRModern.ARM7.Memory.Write32(ctx.R13 + 0x00000004, ctx.R2);
            ctx.R0 = 0x00000001;
            ctx.R1 = ctx.R4;
            ctx.R2 = 0x00000003;
            var __rvOp032 = ctx.R6;
            var __rvOp033 = 0x00000000u;
            var __rvOp034 = __rvOp032 + __rvOp033;
            ctx.N = (int)__rvOp034 < 0;
            ctx.Z = __rvOp034 == 0;
            ctx.C = __rvOp034 < __rvOp032;
            ctx.V = (int)((__rvOp032 ^ __rvOp034) & (__rvOp033 ^ __rvOp034)) < 0;
            ctx.R3 = __rvOp034;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // R14 is the address after the call with bit 0 set, marking a Thumb return. The call
            // site is registered as active for the duration of the call. If an unwind is in
            // progress and cannot resume here, the routine returns at once without its epilogue.
            ctx.R14 = 0x03802457;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x03802456u);
            Funcs.FUN_03801AA8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03802456u))
                return;
            L12:;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A nonzero result from FUN_03801AA8 ends the routine through the epilogue. Zero leads
            // on to FUN_038019E8 with the code in R0 and 4 in R1.
            var __rvOp035 = ctx.R0;
            var __rvOp036 = 0x00000000u;
            var __rvOp037 = __rvOp035 - __rvOp036;
            ctx.N = (int)__rvOp037 < 0;
            ctx.Z = __rvOp037 == 0;
            ctx.C = __rvOp035 >= __rvOp036;
            ctx.V = (int)((__rvOp035 ^ __rvOp036) & (__rvOp035 ^ __rvOp037)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L14;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var __rvOp038 = ctx.R4;
            var __rvOp039 = 0x00000000u;
            var __rvOp040 = __rvOp038 + __rvOp039;
            ctx.C = __rvOp040 < __rvOp038;
            ctx.V = (int)((__rvOp038 ^ __rvOp040) & (__rvOp039 ^ __rvOp040)) < 0;
            ctx.R0 = __rvOp040;
            ctx.R1 = 0x00000004;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            L13:;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Same call protocol as above, with this call site registered and checked for resume.
            ctx.R14 = 0x03802463;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x03802462u);
            Funcs.FUN_038019E8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03802462u))
                return;
            L14:;
            uint __rvTarget03;
            for (;;) {
                NTRModern.ARM7.Scheduler.Cycles += 10;
                var __rv03 = ctx.R13;
                var __rvBase02 = __rv03;
                // Restores R1–R7 from the 28-byte frame and then pops the saved R14 word into R3.
                // R3 therefore leaves holding the return target, not its entry value.
                ctx.R1 = NTRModern.ARM7.Memory.Read32(__rvBase02);
                ctx.R2 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x00000004);
                ctx.R3 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x00000008);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x0000000C);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x00000010);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x00000014);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(__rvBase02 + 0x00000018);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__rvBase02, 7);
                ctx.R13 = __rv03 + 0x0000001C;
                var __rv04 = ctx.R13;
                var __rvBase03 = __rv04;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(__rvBase03);
                ctx.R13 = __rv04 + 0x00000004;
                __rvTarget03 = ctx.R3;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__rvTarget03, (__rvTarget03 & 1u) != 0);
                // A target equal to the entry return address, bit 0 aside, is the normal exit to
                // L15.
                if ((__rvTarget03 & 0xFFFFFFFE) == __lrReturn)
                    goto L15;
                // Any other target is matched against this routine's own block addresses and
                // continues there. For 0x03802462 the loop simply runs the epilogue again.
                __dispatchTarget = __rvTarget03 & 0xFFFFFFFEu;
                if (__dispatchTarget <= 0x038023FC) {
                    if (__dispatchTarget <= 0x038023C0) {
                        switch (__dispatchTarget) {
                            case 0x03802368: goto L0;
                            case 0x03802372: goto L1;
                            case 0x038023C0: goto L2;
                            default: break;
                        }
                    } else if (__dispatchTarget <= 0x038023E4) {
                        switch (__dispatchTarget) {
                            case 0x038023E2: goto L3;
                            case 0x038023E4: goto L4;
                            default: break;
                        }
                    } else {
                        switch (__dispatchTarget) {
                            case 0x038023FA: goto L5;
                            case 0x038023FC: goto L6;
                            default: break;
                        }
                    }
                } else if (__dispatchTarget <= 0x0380242E) {
                    switch (__dispatchTarget) {
                        case 0x03802412: goto L7;
                        case 0x03802428: goto L8;
                        case 0x0380242E: goto L9;
                        default: break;
                    }
                } else if (__dispatchTarget <= 0x03802446) {
                    switch (__dispatchTarget) {
                        case 0x0380243C: goto L10;
                        case 0x03802446: goto L11;
                        default: break;
                    }
                } else if (__dispatchTarget == 0x0380245E)
                    goto L13;
                if (__dispatchTarget != 0x03802462)
                    break;
            }
            // An unmatched target inside 0x0380235A–0x0380246F throws a jump error; lower targets
            // wrap in the unsigned subtraction and pass. 0x03802400 gives 0xA6 and throws, while
            // 0x03802358 wraps and is jumped to.
            if (__dispatchTarget - 0x0380235Au < 0x00000116u)
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_03802358", 0x03802466u, __rvTarget03);
            // The current R14 is saved before the indirect jump and passed with the entry return
            // address to the tail-jump helper. Control then still reaches the CPSR write below.
            var __savedTgtLr32 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, __rvTarget03);
            LibRecomp.ARM7.Recomp.TailJump(ctx, __savedTgtLr32, __lrReturn);
            L15:;
            // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5), keeping the other
            // bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((__rvTarget03 & 0x00000001) << 5)), 0xFF);
        }
    }
}
