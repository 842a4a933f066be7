/*
 * Edits memory for the entry that R1 selects, using R0 from 0 to 14 as the case number, with the
 * code running in Thumb state. It pushes R3, R4, R5 and R14, does nothing more when R0 is above
 * 14, and otherwise jumps to a case through a table of halfword offsets. A case writes a fixed
 * byte, ORs a bit into a byte, or multiplies a signed halfword by 50 and replaces it with what
 * FUN_020185E8 returns for that value and 100. Each case then pops its frame and either returns to
 * the entry R14, continues at a label here, or hands off through IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020880AC(LibRecomp.RecompContext ctx) {
            // Entry is noted before any resume handling, so it is recorded both for fresh calls
            // and for re-entry after an unwind.
            LibRecomp.ARM9.Recomp.NoteEntry(34111660);
            // The mask clears only bit 0. It is applied to the entry R14 and to every computed or
            // popped target, so an address marked with the Thumb bit compares equal to the plain
            // label address.
            const uint addressMask = 4294967294;
            uint returnAddress = ctx.R14 & addressMask;
            // When a resume is pending, each TakePendingResume call tests one label address, and
            // the first match jumps straight there, skipping the push and the selector check. The
            // list covers each case start and each point just after a FUN_020185E8 call. If none
            // match, execution falls through and runs from the top as an ordinary entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111708)) {
                    goto resume_0x020880DC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111722)) {
                    goto resume_0x020880EA;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111736)) {
                    goto resume_0x020880F8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111756)) {
                    goto resume_0x0208810C;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111760)) {
                    goto resume_0x02088110;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111780)) {
                    goto resume_0x02088124;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111784)) {
                    goto resume_0x02088128;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111804)) {
                    goto resume_0x0208813C;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111808)) {
                    goto resume_0x02088140;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111828)) {
                    goto resume_0x02088154;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111832)) {
                    goto resume_0x02088158;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111852)) {
                    goto resume_0x0208816C;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111856)) {
                    goto resume_0x02088170;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111874)) {
                    goto resume_0x02088182;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111890)) {
                    goto resume_0x02088192;
                }
            }
            // Charges the fetch cost of the entry block and notes it. Pending scheduler events run
            // here once Cycles has reached NextEvent, before the stack push and before R0 is
            // examined.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880A0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34111660);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34111660);
            }
            uint v16;
            // Push of R3, R4, R5 and R14 as four words from R13-16 upward in register order, so
            // the return address sits at offset 12. R13 is lowered only after all four writes. The
            // cycle count is reduced by SequentialSaving for the four-word sequential burst.
            v16 = ctx.R13;
            uint v19;
            v19 = v16 - 16;
            NTRModern.ARM9.Memory.Write32(v19, ctx.R3);
            NTRModern.ARM9.Memory.Write32(v19 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(v19 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(v19 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v19, 4, true);
            ctx.R13 = (v16 - 16);
            uint v20;
            // Compares R0 with 14 as an unsigned subtraction, setting all four flags. Example: R0
            // = 3 gives v21 = 0xFFFFFFF5, so N is set and Z and C are clear because 3 is below 14.
            // V is set only when the operands differ in sign and the result's sign differs from
            // R0.
            v20 = ctx.R0;
            uint v22;
            v22 = 14;
            uint v21;
            v21 = (v20 - v22);
            ctx.N = (int)v21 < 0;
            ctx.Z = v21 == 0;
            ctx.C = v20 >= v22;
            ctx.V = (int)((v20 ^ v22) & (v20 ^ v21)) < 0;
            // C set with Z clear means R0 is above 14 unsigned. So 15 and up, and any value with
            // bit 31 set, skip every case and go straight to the final pop. R0 = 14 sets Z and
            // stays in the table.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34111890, true);
                goto resume_0x02088192;
            }
            // Charges the fetch cost of the table-dispatch block, which runs only for R0 from 0 to
            // 14.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880A0, 6, true);
            uint v23;
            v23 = ctx.R0;
            uint v24;
            v24 = ctx.R0;
            uint v25;
            // Doubling R0 turns it into a halfword index; only V is updated by this add. Example:
            // R0 = 2 gives 4, and the load then reads the halfword at 34111672 + 4 + 6.
            v25 = v23 + v24;
            ctx.V = (int)((v23 ^ v25) & (v24 ^ v25)) < 0;
            ctx.R0 = v25;
            ctx.R0 = (ctx.R0 + 34111672);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + 6));
            // The left shift by 16 followed by an arithmetic right shift by 16 sign-extends the
            // loaded halfword, so an entry with bit 15 set gives a negative offset. C takes bit 15
            // of the shifted value, which is the last bit the right shift moves out. N and Z
            // follow the sign-extended result.
            ctx.R0 = (ctx.R0 << 16);
            uint v26;
            v26 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)v26 < 0;
            ctx.Z = v26 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = v26;
            uint v27;
            // The target is a fixed base plus the signed offset. After the jump cost is charged,
            // bit 0 is cleared and the result is matched against the case labels. The split at
            // 34111784 and 34111832 only narrows which switch is searched.
            v27 = (34111680 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v27, true);
            uint target;
            target = (v27 & addressMask);
            if (target <= 34111784) {
                switch (target) {
                case 34111708:
                    goto resume_0x020880DC;
                case 34111722:
                    goto resume_0x020880EA;
                case 34111736:
                    goto resume_0x020880F8;
                case 34111760:
                    goto resume_0x02088110;
                case 34111784:
                    goto resume_0x02088128;
                }
            } else if (target <= 34111832) {
                switch (target) {
                case 34111808:
                    goto resume_0x02088140;
                case 34111832:
                    goto resume_0x02088158;
                }
            } else {
                switch (target) {
                case 34111856:
                    goto resume_0x02088170;
                case 34111874:
                    goto resume_0x02088182;
                case 34111890:
                    goto resume_0x02088192;
                }
            }
            // An offset that lands on no case label throws SwitchError. The error carries the raw
            // computed target v27, not the masked one.
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020880AC", 34111676, v27);
        resume_0x020880DC:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880C0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880E0, 5, true);
            // R2 becomes R1 * 176 in unsigned 32-bit arithmetic, which wraps on overflow. Adding
            // zero just copies R1, and leaves C and V clear because neither can be produced by
            // adding zero.
            ctx.R0 = 176;
            uint v29;
            v29 = ctx.R1;
            uint v31;
            v31 = 0;
            uint v30;
            v30 = (v29 + v31);
            ctx.C = v30 < v29;
            ctx.V = (int)((v29 ^ v30) & (v31 ^ v30)) < 0;
            ctx.R2 = v30;
            uint v32;
            v32 = (ctx.R0 * ctx.R2);
            ctx.R2 = v32;
            // Charges a word read at 34111892 before the fixed base address is placed in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111892);
            ctx.R0 = 35282731;
            uint v33;
            // Stores the byte 13 at the base plus R2. Example: R1 = 2 gives R2 = 352, so the byte
            // goes to 35282731 + 352. N and Z follow the constant 13, so both end clear.
            v33 = 13;
            ctx.N = (int)v33 < 0;
            ctx.Z = v33 == 0;
            ctx.R3 = v33;
            NTRModern.ARM9.Memory.Write8((ctx.R0 + ctx.R2), (byte)ctx.R3);
            uint v34;
            // The pop reads R3, R4 and R5 back from the four-word frame pushed at entry. The
            // fourth word becomes the branch target v36 rather than a register, and R13 is raised
            // by 16 only after the reads.
            v34 = ctx.R13;
            uint v35;
            v35 = v34;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v35);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v35 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v35 + 8));
            uint v36;
            v36 = NTRModern.ARM9.Memory.Read32((v35 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v35, 4, false);
            ctx.R13 = (v34 + 16);
            // The jump cost depends on bit 0 of the popped word, the Thumb marker of the
            // destination.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v36, (v36 & 1) != 0);
            // A popped address that differs from the entry R14 (both with bit 0 cleared) is first
            // matched against this routine's labels, so control can continue in place.
            if ((v36 & addressMask) != returnAddress) {
                target = (v36 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                // An unmatched address from 34111662 to 34111919 lies inside this routine but on
                // no label, and throws JumpError. A target below 34111662 wraps to a large
                // unsigned difference and fails the test. Any other target is run by IndirectJump
                // and then TailJump, using the R14 current at that point, and control then still
                // reaches the CPSR write and return.
                if ((v36 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x020880E8, v36);
                }
                uint v37 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v36);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v37, returnAddress);
            }
            // Bit 5 of CPSR is the Thumb state bit. The mask 0xFFFFFFDF clears only that bit
            // before bit 0 of the popped return address is copied into it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v36 & 1u) << 5), (byte)255);
            return;
        resume_0x020880EA:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880E0, 7, true);
            ctx.R0 = 176;
            uint v38;
            v38 = ctx.R1;
            uint v40;
            v40 = 0;
            uint v39;
            v39 = (v38 + v40);
            // C and V are derived from the add of zero, so both come out clear here as well.
            ctx.C = v39 < v38;
            ctx.V = (int)((v38 ^ v39) & (v40 ^ v39)) < 0;
            ctx.R2 = v39;
            uint v41;
            v41 = (ctx.R0 * ctx.R2);
            ctx.R2 = v41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111892);
            ctx.R0 = 35282731;
            uint v42;
            v42 = 14;
            ctx.N = (int)v42 < 0;
            ctx.Z = v42 == 0;
            ctx.R3 = v42;
            // Only the low byte of R3 is written, so the neighbouring bytes at that address are
            // left unchanged.
            NTRModern.ARM9.Memory.Write8((ctx.R0 + ctx.R2), (byte)ctx.R3);
            uint v43;
            v43 = ctx.R13;
            uint v44;
            v44 = v43;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v44);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v44 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v44 + 8));
            uint v45;
            v45 = NTRModern.ARM9.Memory.Read32((v44 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v44, 4, false);
            ctx.R13 = (v43 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v45, (v45 & 1) != 0);
            // Same exit as the other cases. A return to the entry R14 only sets the Thumb bit and
            // leaves the routine; other targets are dispatched to a label, refused with JumpError,
            // or handed off.
            if ((v45 & addressMask) != returnAddress) {
                target = (v45 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                // The range test matches the other exits, but JumpError reports this exit's own
                // address.
                if ((v45 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x020880F6, v45);
                }
                uint v46 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v45);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v46, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v45 & 1u) << 5), (byte)255);
            return;
        resume_0x020880F8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020880E0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088100, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111896);
            ctx.R5 = 35282760;
            ctx.R0 = 176;
            uint v47;
            v47 = ctx.R1;
            uint v49;
            v49 = 0;
            uint v48;
            v48 = (v47 + v49);
            ctx.C = v48 < v47;
            ctx.V = (int)((v47 ^ v48) & (v49 ^ v48)) < 0;
            ctx.R4 = v48;
            uint v50;
            v50 = (ctx.R0 * ctx.R4);
            ctx.R4 = v50;
            // The signed load sign-extends the halfword to 32 bits. The multiply by 50 below wraps
            // in 32 bits, which leaves the low 16 bits correct for the later halfword store.
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R4));
            ctx.R0 = 50;
            uint v51;
            v51 = (ctx.R1 * ctx.R0);
            ctx.R0 = v51;
            uint v52;
            v52 = 100;
            ctx.N = (int)v52 < 0;
            ctx.Z = v52 == 0;
            ctx.R1 = v52;
            // R14 is set to 0x0208810D, the resume label address with bit 0 set to mark Thumb
            // state for the return. PushActiveCall and PopActiveCall bracket the call with the
            // resume address, so an unwind can be traced back to this point.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34111757;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0208810C);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began unwinding and TryResumeAt does not claim this point, the routine
            // returns at once without running its pop. The entry check for a pending resume can
            // later jump back to the label below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0208810C)) {
                return;
            }
        resume_0x0208810C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088100, 2, true);
            // R5 + R4 is recomputed from the registers as they stand after the call, so the store
            // lands on the source halfword only if FUN_020185E8 leaves R4 and R5 unchanged. Only
            // the low 16 bits of R0 are written.
            NTRModern.ARM9.Memory.Write16((ctx.R5 + ctx.R4), (ushort)ctx.R0);
            uint v53;
            v53 = ctx.R13;
            uint v54;
            v54 = v53;
            // The pop restores the caller's R3, R4 and R5, which replaces the base and offset this
            // case used.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v54);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v54 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v54 + 8));
            uint v55;
            v55 = NTRModern.ARM9.Memory.Read32((v54 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v54, 4, false);
            ctx.R13 = (v53 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v55, (v55 & 1) != 0);
            // Same dispatch as the other exits. A label match continues in place, an address
            // inside the routine but on no label throws, and anything else is handed to
            // IndirectJump and TailJump.
            if ((v55 & addressMask) != returnAddress) {
                target = (v55 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v55 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x0208810E, v55);
                }
                uint v56 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v55);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v56, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v55 & 1u) << 5), (byte)255);
            return;
        resume_0x02088110:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088100, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088120, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111900);
            ctx.R5 = 35282770;
            ctx.R0 = 176;
            uint v57;
            v57 = ctx.R1;
            uint v59;
            v59 = 0;
            uint v58;
            v58 = (v57 + v59);
            ctx.C = v58 < v57;
            ctx.V = (int)((v57 ^ v58) & (v59 ^ v58)) < 0;
            ctx.R4 = v58;
            uint v60;
            v60 = (ctx.R0 * ctx.R4);
            ctx.R4 = v60;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R4));
            ctx.R0 = 50;
            uint v61;
            v61 = (ctx.R1 * ctx.R0);
            ctx.R0 = v61;
            uint v62;
            v62 = 100;
            ctx.N = (int)v62 < 0;
            ctx.Z = v62 == 0;
            ctx.R1 = v62;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
            // The return address is 0x02088125, which is resume_0x02088124 with the Thumb bit set,
            // and the matching active-call entry is pushed just before the call.
            ctx.R14 = 34111781;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02088124);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // An unwind that does not resume here leaves through this return, skipping the store
            // and the pop below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02088124)) {
                return;
            }
        resume_0x02088124:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088120, 2, true);
            // Writes FUN_020185E8's result, truncated to 16 bits, back to the halfword it read
            // from 35282770 + R4.
            NTRModern.ARM9.Memory.Write16((ctx.R5 + ctx.R4), (ushort)ctx.R0);
            uint v63;
            v63 = ctx.R13;
            uint v64;
            v64 = v63;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v64);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v64 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v64 + 8));
            uint v65;
            v65 = NTRModern.ARM9.Memory.Read32((v64 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v64, 4, false);
            ctx.R13 = (v63 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v65, (v65 & 1) != 0);
            if ((v65 & addressMask) != returnAddress) {
                target = (v65 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v65 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x02088126, v65);
                }
                uint v66 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v65);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v66, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v65 & 1u) << 5), (byte)255);
            return;
        resume_0x02088128:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088120, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111904);
            ctx.R5 = 35282766;
            ctx.R0 = 176;
            uint v105;
            v105 = ctx.R1;
            uint v107;
            v107 = 0;
            uint v106;
            v106 = (v105 + v107);
            ctx.C = v106 < v105;
            ctx.V = (int)((v105 ^ v106) & (v107 ^ v106)) < 0;
            ctx.R4 = v106;
            uint v108;
            v108 = (ctx.R0 * ctx.R4);
            ctx.R4 = v108;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R4));
            ctx.R0 = 50;
            uint v109;
            v109 = (ctx.R1 * ctx.R0);
            ctx.R0 = v109;
            uint v110;
            v110 = 100;
            ctx.N = (int)v110 < 0;
            ctx.Z = v110 == 0;
            ctx.R1 = v110;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
            // R14 is 0x0208813D, the resume label plus the Thumb bit, which matches the resume
            // address registered just below.
            ctx.R14 = 34111805;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0208813C);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0208813C)) {
                return;
            }
        resume_0x0208813C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088120, 2, true);
            // Stores the low 16 bits of the call's R0 at 35282766 + R4, again depending on R4 and
            // R5 surviving the call.
            NTRModern.ARM9.Memory.Write16((ctx.R5 + ctx.R4), (ushort)ctx.R0);
            uint v111;
            v111 = ctx.R13;
            uint v112;
            v112 = v111;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v112);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v112 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v112 + 8));
            uint v113;
            v113 = NTRModern.ARM9.Memory.Read32((v112 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v112, 4, false);
            ctx.R13 = (v111 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v113, (v113 & 1) != 0);
            if ((v113 & addressMask) != returnAddress) {
                target = (v113 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v113 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x0208813E, v113);
                }
                uint v114 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v113);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v114, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v113 & 1u) << 5), (byte)255);
            return;
        resume_0x02088140:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34111808, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111908);
            ctx.R5 = 35282762;
            ctx.R0 = 176;
            uint v67;
            v67 = ctx.R1;
            uint v69;
            v69 = 0;
            uint v68;
            v68 = (v67 + v69);
            ctx.C = v68 < v67;
            ctx.V = (int)((v67 ^ v68) & (v69 ^ v68)) < 0;
            ctx.R4 = v68;
            uint v70;
            v70 = (ctx.R0 * ctx.R4);
            ctx.R4 = v70;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R4));
            ctx.R0 = 50;
            uint v71;
            v71 = (ctx.R1 * ctx.R0);
            ctx.R0 = v71;
            uint v72;
            v72 = 100;
            ctx.N = (int)v72 < 0;
            ctx.Z = v72 == 0;
            ctx.R1 = v72;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
            // R14 is 0x02088155, and the active-call entry 0x02088154 is pushed so an unwind can
            // resume at the store.
            ctx.R14 = 34111829;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02088154);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02088154)) {
                return;
            }
        resume_0x02088154:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34111808, 2, true);
            // The store reuses R5 and R4 as left after FUN_020185E8, then the frame is popped.
            NTRModern.ARM9.Memory.Write16((ctx.R5 + ctx.R4), (ushort)ctx.R0);
            uint v73;
            v73 = ctx.R13;
            uint v74;
            v74 = v73;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v74);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v74 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v74 + 8));
            uint v75;
            v75 = NTRModern.ARM9.Memory.Read32((v74 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v74, 4, false);
            ctx.R13 = (v73 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v75, (v75 & 1) != 0);
            if ((v75 & addressMask) != returnAddress) {
                target = (v75 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v75 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x02088156, v75);
                }
                uint v76 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v75);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v76, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v75 & 1u) << 5), (byte)255);
            return;
        resume_0x02088158:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34111808, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34111840, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111912);
            ctx.R5 = 35282764;
            ctx.R0 = 176;
            uint v77;
            v77 = ctx.R1;
            uint v79;
            v79 = 0;
            uint v78;
            v78 = (v77 + v79);
            ctx.C = v78 < v77;
            ctx.V = (int)((v77 ^ v78) & (v79 ^ v78)) < 0;
            ctx.R4 = v78;
            uint v80;
            v80 = (ctx.R0 * ctx.R4);
            ctx.R4 = v80;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R4));
            ctx.R0 = 50;
            uint v81;
            v81 = (ctx.R1 * ctx.R0);
            ctx.R0 = v81;
            uint v82;
            v82 = 100;
            ctx.N = (int)v82 < 0;
            ctx.Z = v82 == 0;
            ctx.R1 = v82;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
            // R14 is 0x0208816D, the label below with the Thumb bit set, paired with the
            // active-call entry 0x0208816C.
            ctx.R14 = 34111853;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0208816C);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0208816C)) {
                return;
            }
        resume_0x0208816C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34111840, 2, true);
            // Writes the returned halfword back to 35282764 + R4 before the standard pop and
            // return.
            NTRModern.ARM9.Memory.Write16((ctx.R5 + ctx.R4), (ushort)ctx.R0);
            uint v83;
            v83 = ctx.R13;
            uint v84;
            v84 = v83;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v84);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v84 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v84 + 8));
            uint v85;
            v85 = NTRModern.ARM9.Memory.Read32((v84 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v84, 4, false);
            ctx.R13 = (v83 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v85, (v85 & 1) != 0);
            if ((v85 & addressMask) != returnAddress) {
                target = (v85 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v85 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x0208816E, v85);
                }
                uint v86 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v85);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v86, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v85 & 1u) << 5), (byte)255);
            return;
        resume_0x02088170:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088160, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088180, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111916);
            ctx.R3 = 35282688;
            ctx.R0 = 176;
            uint v87;
            v87 = ctx.R1;
            uint v89;
            v89 = 0;
            uint v88;
            v88 = (v87 + v89);
            ctx.C = v88 < v87;
            ctx.V = (int)((v87 ^ v88) & (v89 ^ v88)) < 0;
            ctx.R2 = v88;
            uint v90;
            v90 = (ctx.R0 * ctx.R2);
            ctx.R2 = v90;
            ctx.R1 = NTRModern.ARM9.Memory.Read8((ctx.R3 + ctx.R2));
            ctx.R0 = 4;
            uint v91;
            v91 = (ctx.R0 | ctx.R1);
            ctx.N = (int)v91 < 0;
            ctx.Z = v91 == 0;
            ctx.R0 = v91;
            // Only the low byte of the OR result is written back. This case pops and exits on its
            // own rather than reaching the shared exit label.
            NTRModern.ARM9.Memory.Write8((ctx.R3 + ctx.R2), (byte)ctx.R0);
            uint v92;
            v92 = ctx.R13;
            uint v93;
            v93 = v92;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(v93);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((v93 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((v93 + 8));
            uint v94;
            v94 = NTRModern.ARM9.Memory.Read32((v93 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v93, 4, false);
            ctx.R13 = (v92 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v94, (v94 & 1) != 0);
            if ((v94 & addressMask) != returnAddress) {
                target = (v94 & addressMask);
                if (target <= 34111784) {
                    switch (target) {
                    case 34111708:
                        goto resume_0x020880DC;
                    case 34111722:
                        goto resume_0x020880EA;
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                } else if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                } else {
                    switch (target) {
                    case 34111856:
                        goto resume_0x02088170;
                    case 34111874:
                        goto resume_0x02088182;
                    case 34111890:
                        goto resume_0x02088192;
                    }
                }
                if ((v94 & addressMask) - 34111662 < 0x102u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x02088180, v94);
                }
                uint v95 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v94);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v95, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v94 & 1u) << 5), (byte)255);
            return;
        resume_0x02088182:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088180, 8, true);
            // The literal read at 34111916 is the same one charged by the bit-2 case, since both
            // cases use the same base.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34111916);
            ctx.R3 = 35282688;
            ctx.R0 = 176;
            uint v96;
            v96 = ctx.R1;
            uint v98;
            v98 = 0;
            uint v97;
            v97 = (v96 + v98);
            ctx.C = v97 < v96;
            ctx.V = (int)((v96 ^ v97) & (v98 ^ v97)) < 0;
            ctx.R2 = v97;
            uint v99;
            v99 = (ctx.R0 * ctx.R2);
            ctx.R2 = v99;
            ctx.R1 = NTRModern.ARM9.Memory.Read8((ctx.R3 + ctx.R2));
            ctx.R0 = 2;
            uint v100;
            v100 = (ctx.R0 | ctx.R1);
            ctx.N = (int)v100 < 0;
            ctx.Z = v100 == 0;
            ctx.R0 = v100;
            NTRModern.ARM9.Memory.Write8((ctx.R3 + ctx.R2), (byte)ctx.R0);
        // Shared exit. It is reached when R0 is above 14, when the table sends the selector here,
        // and by fall-through from the bit-1 case.
        resume_0x02088192:
            uint v103;
            // The loop repeats only when the popped address is this exit label itself (34111890),
            // popping another 16 bytes each time. A label match jumps away, and an address on no
            // label breaks out to the range check below.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088180, 1, true);
                uint v101;
                v101 = ctx.R13;
                uint v102;
                v102 = v101;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(v102);
                ctx.R4 = NTRModern.ARM9.Memory.Read32((v102 + 4));
                ctx.R5 = NTRModern.ARM9.Memory.Read32((v102 + 8));
                v103 = NTRModern.ARM9.Memory.Read32((v102 + 12));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(v102, 4, false);
                ctx.R13 = (v101 + 16);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v103, (v103 & 1) != 0);
                // The usual return: the popped address equals the entry R14, so the code goes
                // straight to the CPSR update.
                if ((v103 & addressMask) == returnAddress) {
                    goto branch_handled_0x02088192;
                }
                target = (v103 & addressMask);
                if (target <= 34111784) {
                    if (target <= 34111722) {
                        switch (target) {
                        case 34111708:
                            goto resume_0x020880DC;
                        case 34111722:
                            goto resume_0x020880EA;
                        }
                        // The break leaves the do-while and skips the loop condition, so an
                        // address below 34111784 that is on no label goes to the range check
                        // rather than popping again.
                        break;
                    }
                    switch (target) {
                    case 34111736:
                        goto resume_0x020880F8;
                    case 34111760:
                        goto resume_0x02088110;
                    case 34111784:
                        goto resume_0x02088128;
                    }
                    break;
                }
                if (target <= 34111832) {
                    switch (target) {
                    case 34111808:
                        goto resume_0x02088140;
                    case 34111832:
                        goto resume_0x02088158;
                    }
                    break;
                }
                switch (target) {
                case 34111856:
                    goto resume_0x02088170;
                case 34111874:
                    goto resume_0x02088182;
                }
            } while (target == 34111890);
            // Same range test as the other exits: an address from 34111662 to 34111919 that is on
            // no label throws JumpError, and any other address is handed to IndirectJump and
            // TailJump.
            if ((v103 & addressMask) - 34111662 < 0x102u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020880AC", 0x02088192, v103);
            }
            uint v104 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, v103);
            // After TailJump returns, control continues into the CPSR write below, just as it does
            // after a normal return.
            LibRecomp.ARM9.Recomp.TailJump(ctx, v104, returnAddress);
        branch_handled_0x02088192:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (v103 & 1u) << 5), (byte)255);
            return;
        }
    }
}
