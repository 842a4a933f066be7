/*
 * Runs the ARM9 Thumb routine at 0x020B9398 against ctx, filling the record passed in R0 through a
 * series of helper calls: two header slots, three loops over slot ranges, two signed header
 * values, then a closing call. Each call sits between PushActiveCall and PopActiveCall with its
 * return address. An unwind either resumes at the matching label or leaves at once, and a pending
 * resume on entry jumps to a label. Every block charges fetch and branch cycles, and the entry and
 * loop heads let due events run. The epilogue pops the return address and then returns, continues
 * at a label, or hands off through IndirectJump.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills the record whose address arrives in R0, which R5 keeps throughout. The steps
            /// are: header slots 0x1F and 0x20 from the halfwords at +0x60 and +0x62 of the table
            /// at [R5+0xC]; slots 13..21, then 22..30, both driven by the nine halfwords at +0x2A;
            /// slots 3..11 from the nine signed halfwords at +0x18; two signed values at +0 and +2
            /// with fallbacks 14 and 4; and finally FUN_020D093C.
            /// </summary>
            public static void FUN_020B9398(LibRecomp.RecompContext ctx)
            {
                // 34313112 is 0x020B9398, this routine's own entry. The other uint constants given
                // to NoteBlock, PushActiveCall, TakePendingResume and TryResumeAt are instruction
                // addresses inside it.
                LibRecomp.ARM9.Recomp.NoteEntry(34313112u);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it.
                uint matchedThumbToken = ctx.R14 & 0xFFFFFFFEu;
                // Each resume address is the one passed to PushActiveCall before a call, and its
                // label sits right after that call. Re-entry therefore skips the prologue and the
                // work already done, and no register is reloaded here. A new call needs a matching
                // entry here, a Push/Pop pair with the same address, and a label.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each test compares the pending resume address with one address from this
                    // routine and, on a match, jumps to the label for it. Code after a label reads
                    // state only from ctx, memory and matchedThumbToken, because every block
                    // declares its own C# locals. A resumed block therefore works with whatever
                    // registers and flags ctx holds at re-entry.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313124u))
                        goto LabelResume;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313134u))
                        goto LabelBlock_1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313142u))
                        goto LabelBlock_2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313148u))
                        goto LabelBlock_3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313156u))
                        goto LabelBlock_4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313166u))
                        goto LabelBlock_5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313174u))
                        goto LabelBlock_6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313180u))
                        goto LabelBlock_7;
                    // 34313182 is not the return point of a call. It is the head of the first slot
                    // loop, LabelBlock_8, and it also appears as a branch target in the epilogue
                    // switch. Several later entries are likewise loop heads or join points rather
                    // than points just after a call.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313182u))
                        goto LabelBlock_8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313190u))
                        goto LabelBlock_9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313210u))
                        goto LabelBlock_10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313216u))
                        goto LabelBlock_11;
                    // 34313236 is the join point that all three failed marker tests in the first
                    // loop branch to.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313236u))
                        goto LabelBlock_12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313254u))
                        goto LabelBlock_13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313260u))
                        goto LabelBlock_14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313268u))
                        goto LabelBlock_15;
                    // LabelBlock_16 is reached with R1 = 1 by the jump from LabelBlock_13, or with
                    // R1 = 0 by falling through from LabelBlock_15, and both routes then call
                    // FUN_020D051C.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313272u))
                        goto LabelBlock_16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313276u))
                        goto LabelBlock_17;
                    // 34313284 is the head of the second loop. The entries from here through
                    // 34313574 (LabelBlock_42) all lie inside that loop's body, so resuming there
                    // relies on R4, R6 and R7 in ctx still holding that pass's state.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313284u))
                        goto LabelBlock_18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313296u))
                        goto LabelBlock_19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313312u))
                        goto LabelBlock_20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313318u))
                        goto LabelBlock_21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313348u))
                        goto LabelBlock_22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313354u))
                        goto LabelBlock_23;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313370u))
                        goto LabelBlock_24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313378u))
                        goto LabelBlock_25;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313394u))
                        goto LabelBlock_26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313408u))
                        goto LabelBlock_27;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313418u))
                        goto LabelBlock_28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313420u))
                        goto LabelBlock_29;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313436u))
                        goto LabelBlock_30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313442u))
                        goto LabelBlock_31;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313460u))
                        goto LabelBlock_32;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313476u))
                        goto LabelBlock_33;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313490u))
                        goto LabelBlock_34;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313510u))
                        goto LabelBlock_35;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313516u))
                        goto LabelBlock_36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313522u))
                        goto LabelBlock_37;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313528u))
                        goto LabelBlock_38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313546u))
                        goto LabelBlock_39;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313566u))
                        goto LabelBlock_40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313570u))
                        goto LabelBlock_41;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313574u))
                        goto LabelBlock_42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313582u))
                        goto LabelBlock_43;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313590u))
                        goto LabelBlock_44;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313598u))
                        goto LabelBlock_45;
                    // 34313604 re-enters the third loop at its head, so it relies on R4 as the
                    // counter and on R6 and R7 holding 24 and 0 as set before the loop.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313604u))
                        goto LabelBlock_46;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313612u))
                        goto LabelBlock_47;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313630u))
                        goto LabelBlock_48;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313632u))
                        goto LabelBlock_49;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313636u))
                        goto LabelBlock_50;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313660u))
                        goto LabelBlock_51;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313668u))
                        goto LabelBlock_52;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313676u))
                        goto LabelBlock_53;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313678u))
                        goto LabelBlock_54;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313682u))
                        goto LabelBlock_55;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313698u))
                        goto LabelBlock_56;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313702u))
                        goto LabelBlock_57;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313708u))
                        goto LabelBlock_58;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313710u))
                        goto LabelBlock_59;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313714u))
                        goto LabelBlock_60;
                    // The last entry, 34313720, lands after FUN_020D093C and goes straight to the
                    // epilogue. If HasPendingResume is true but no address matches, control falls
                    // through to the prologue as on an ordinary call.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34313720u))
                        goto LabelBlock_61;
                }
                // Fetch charges name the 32-byte-aligned line that the instructions sit in, with a
                // count in 2-byte units. The entry at 34313112 is 8 bytes before the line at
                // 34313120, which gives 4, and 2 more in the next line end at 34313124, the first
                // call's return point. The true argument matches the Thumb flag that the epilogue
                // takes from bit 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313088u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313120u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34313112u);
                // Due events are handled here before the prologue stores anything, while ctx is
                // still exactly as the caller left it, and with the routine's entry address.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34313112u);
                // The prologue stores R3–R7 and R14 as six words at SP-0x18, then reserves 0x58
                // more bytes, for 0x70 in all. Measured from the final SP, the halfword pairs at
                // +0/+2 and +4/+6 are written by FUN_020CFFDC. The areas at +8, +24, +40, +56 and
                // +72 are filled by FUN_02035AE4 and read by FUN_020750A0. Each area is 16 bytes
                // above the previous one, and +72 + 16 = 88 = 0x58.
                uint eoo = ctx.R13;
                // Six registers at four bytes each take 0x18 bytes. The stores run upward from the
                // lowest address, R3 first and R14 last, which is the layout a Thumb PUSH {R3-R7,
                // LR} leaves.
                uint eop = eoo - 0x18u;
                NTRModern.ARM9.Memory.Write32(eop, ctx.R3);
                NTRModern.ARM9.Memory.Write32(eop + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(eop + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(eop + 12, ctx.R6); NTRModern.ARM9.Memory.Write32(eop + 16, ctx.R7);
                // The saved R14 is the caller's return address. The epilogue reads it back into
                // escb and chooses where control goes from it.
                NTRModern.ARM9.Memory.Write32(eop + 20, ctx.R14);
                // SequentialSaving is keyed by the start address and the word count 6. Adding or
                // dropping a pushed register means changing this count, the stores above, and the
                // matching reloads and count in the epilogue together.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eop, 6, true);
                // After both steps R13 points at the base of the scratch area, and every
                // SP-relative address in the body is measured from there. SP+0 is the lowest
                // scratch byte, and SP+0x58 holds the saved R3.
                ctx.R13 -= 0x18u;
                ctx.R13 = ctx.R13 - 0x58u;
                // Adding zero copies R0 into R5 and also updates C and V. The N and Z writes that
                // follow come from the constant. Every "x + 0" below repeats this so the ctx flags
                // stay as that step leaves them.
                uint eoq = ctx.R0;
                uint eor = 0;
                uint eos = eoq + eor;
                // With eor fixed at 0, eos equals eoq, so C and V always come out false here and
                // only the register copy has an effect.
                ctx.C = eos < eoq; ctx.V = (int)((eoq ^ eos) & (eor ^ eos)) < 0;
                ctx.R5 = eos;
                uint eot = 0x1Fu;
                // 0x1F is neither negative nor zero, so N and Z are cleared. R1 is the slot
                // argument, and R0 still holds the record exactly as the caller passed it.
                ctx.N = (int)eot < 0; ctx.Z = eot == 0; ctx.R1 = eot;
                // Each JumpCycles charge is keyed by the callee's entry: 34408716 is 0x020D090C.
                // Changing the callee means changing this number too.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
                // R14 gets the resume address plus one, so bit 0 marks a Thumb return.
                // PushActiveCall gets the even address, which TakePendingResume and TryResumeAt
                // compare against.
                ctx.R14 = 34313125u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313124u);
                // FUN_020D090C gets the record in R0 and 0x1F in R1. Its R0 result is left in
                // place to become the first argument of FUN_020D04F4.
                Funcs.FUN_020D090C(ctx);
                // The pop runs before the unwinding test, so each PushActiveCall is matched by a
                // PopActiveCall whether the callee returned normally or is unwinding.
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // When an unwind cannot resume here, the method returns at once. The epilogue is
                // skipped, so R13 stays 0x70 below its entry value and the saved words stay on the
                // stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313124u)) return;
LabelResume:;
                // The count 5 covers the 10 bytes from the return point 34313124 to the next call
                // at 34313134. Later blocks follow the same rule: 34313134 to 34313142 gives 4,
                // and 34313142 to 34313148 gives 3.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313120u, 5, true);
                // R0–R3 do not survive calls under the ARM calling convention, so the table
                // pointer at [R5+0xC] is re-read after every call rather than kept in a register.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                uint eou = ctx.R1;
                uint eov = 0x60u;
                uint eow = eou + eov;
                // The address addition updates all four flags. C is the unsigned carry out, and V
                // is set only when both operands share a sign that the sum does not. For example,
                // a table pointer of 0x02100000 plus 0x60 gives 0x02100060, with N, Z, C and V all
                // clear.
                ctx.N = (int)eow < 0; ctx.Z = eow == 0; ctx.C = eow < eou; ctx.V = (int)((eou ^ eow) & (eov ^ eow)) < 0;
                ctx.R1 = eow;
                // The halfword at table+0x60 becomes R1 for FUN_020D04F4. R0 is still the value
                // returned by FUN_020D090C for slot 0x1F.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                // 34407668 is 0x020D04F4, and the same key appears at every FUN_020D04F4 call.
                // Likewise 34407708 (0x020D051C) is the key for FUN_020D051C, and 33774308
                // (0x02035AE4) is the key for FUN_02035AE4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34313135u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313134u);
                Funcs.FUN_020D04F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313134u)) return;
LabelBlock_1:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313120u, 4, true);
                // Slot 0x1F is fetched again, and FUN_020D051C gets that result with R1 = 1.
                uint eox = ctx.R5;
                uint eoy = 0;
                uint eoz = eox + eoy;
                ctx.C = eoz < eox; ctx.V = (int)((eox ^ eoz) & (eoy ^ eoz)) < 0;
                // The slot is fetched again rather than kept from the first call, because R0 is
                // caller-saved under the ARM convention and FUN_020D04F4 may have changed it.
                ctx.R0 = eoz;
                uint epa = 0x1Fu;
                ctx.N = (int)epa < 0; ctx.Z = epa == 0; ctx.R1 = epa;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34313143u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313142u);
                Funcs.FUN_020D090C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313142u)) return;
LabelBlock_2:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313120u, 3, true);
                // Only R1 changes here. R0 still holds the value returned by the FUN_020D090C call
                // just made, and that is what FUN_020D051C receives.
                uint epb = 0x1u;
                ctx.N = (int)epb < 0; ctx.Z = epb == 0; ctx.R1 = epb;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34313149u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313148u);
                Funcs.FUN_020D051C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313148u)) return;
LabelBlock_3:;
                // This block spans two fetch lines: 2 instructions from 34313148 up to the line
                // boundary at 34313152, then 2 more up to the call at 34313156.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313120u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 2, true);
                // Slot 0x20 goes through the same two steps, using the halfword at table+0x62.
                uint epc = ctx.R5;
                uint epd = 0;
                uint epe = epc + epd;
                ctx.C = epe < epc; ctx.V = (int)((epc ^ epe) & (epd ^ epe)) < 0;
                ctx.R0 = epe;
                uint epf = 0x20u;
                ctx.N = (int)epf < 0; ctx.Z = epf == 0; ctx.R1 = epf;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34313157u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313156u);
                Funcs.FUN_020D090C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313156u)) return;
LabelBlock_4:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 5, true);
                // The table pointer is re-read for the halfword at +0x62, the neighbour of the
                // +0x60 halfword used for slot 0x1F.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                uint epg = ctx.R1;
                uint eph = 0x62u;
                uint epi = epg + eph;
                ctx.N = (int)epi < 0; ctx.Z = epi == 0; ctx.C = epi < epg; ctx.V = (int)((epg ^ epi) & (eph ^ epi)) < 0;
                ctx.R1 = epi;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34313167u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313166u);
                Funcs.FUN_020D04F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313166u)) return;
LabelBlock_5:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 4, true);
                uint epj = ctx.R5;
                uint epk = 0;
                uint epl = epj + epk;
                ctx.C = epl < epj; ctx.V = (int)((epj ^ epl) & (epk ^ epl)) < 0;
                ctx.R0 = epl;
                uint epm = 0x20u;
                ctx.N = (int)epm < 0; ctx.Z = epm == 0; ctx.R1 = epm;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34313175u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313174u);
                Funcs.FUN_020D090C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313174u)) return;
LabelBlock_6:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 3, true);
                uint epn = 0x1u;
                ctx.N = (int)epn < 0; ctx.Z = epn == 0; ctx.R1 = epn;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34313181u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313180u);
                Funcs.FUN_020D051C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313180u)) return;
LabelBlock_7:;
                // Only 1 instruction, the one that sets R4, sits between the return point 34313180
                // and the loop head 34313182.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 1, true);
                // The first run counts R4 from 13 to 21 inclusive, which is nine passes. R4
                // through R7 are callee-saved, so the counter, the offset in R7 and the slot in R6
                // survive the calls in the body.
                ctx.R4 = 0xDu;
LabelBlock_8:;
                // The scheduler check at the head of each pass lets pending events run while the
                // loop is in progress.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313152u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313184u, 3, true);
                // NoteBlock receives the loop head address 34313182 on every pass, not only on the
                // first.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34313182u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34313182u);
                // This copy of the record into R0 leaves the flags alone, unlike the x + 0 copies.
                // The next step sets the flags from R4 anyway.
                ctx.R0 = ctx.R5;
                uint epo = ctx.R4;
                uint epp = 0;
                uint epq = epo + epp;
                ctx.N = (int)epq < 0; ctx.Z = epq == 0; ctx.C = epq < epo; ctx.V = (int)((epo ^ epq) & (epp ^ epq)) < 0;
                // R1 = R4 is the slot number passed to FUN_020D090C: 13 on the first pass and 21
                // on the last.
                ctx.R1 = epq;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34313191u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313190u);
                Funcs.FUN_020D090C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313190u)) return;
LabelBlock_9:;
                // 10 instructions run from 34313190 to the FUN_02035AE4 call at 34313210, all
                // within the line at 34313184.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313184u, 10, true);
                // R6 keeps the slot returned for R4. R7 = (R4 - 13) * 2 is the byte offset into
                // the nine-halfword table at +0x2A: R4 = 13 reads +0x2A and R4 = 21 reads +0x3A.
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 0xDu;
                // These three steps set no flags. R0 is only scratch for the subtraction, while R7
                // keeps the offset for the rest of the pass, including LabelBlock_12 and
                // LabelBlock_14.
                ctx.R7 = ctx.R0 << 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R0 points at the area at SP+72. FUN_02035AE4 fills it from the table halfword in
                // R1, and FUN_020750A0 then reads it.
                ctx.R0 = ctx.R13 + 72;
                uint epr = ctx.R1;
                uint eps = ctx.R7;
                uint ept = epr + eps;
                ctx.N = (int)ept < 0; ctx.Z = ept == 0; ctx.C = ept < epr; ctx.V = (int)((epr ^ ept) & (eps ^ ept)) < 0;
                // ept is the table address plus the offset. The load below adds 0x2A on top, so
                // the +0x2A table is reached without a separate addition.
                ctx.R1 = ept;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x2Au);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34313211u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313210u);
                // FUN_02035AE4 gets the area address in R0 and the table halfword in R1.
                Funcs.FUN_02035AE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313210u)) return;
LabelBlock_10:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313184u, 3, true);
                // R0 is set to SP+72 again because it is caller-saved and may not survive
                // FUN_02035AE4.
                ctx.R0 = ctx.R13 + 72;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34313217u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313216u);
                // FUN_020750A0 returns in R0 either zero or an address whose first two halfwords
                // are checked below.
                Funcs.FUN_020750A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313216u)) return;
LabelBlock_11:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 2, true);
                // A null lookup result is treated the same as a missing marker.
                uint epu = ctx.R0;
                // Only Z is written by this test. N, C and V keep whatever values the call left in
                // ctx.
                ctx.Z = epu == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313236u, true);
                    goto LabelBlock_12;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 4, true);
                // The first halfword at the returned address goes to R2, so that R0 still holds
                // the address for the +2 read below.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313724u);
                // The marker 0x7A7A comes from the literal at 34313724, which is why
                // ReadWordCycles is charged. A match needs halfword 0 to equal 0x7A7A and halfword
                // 1 to be zero.
                ctx.R1 = 0x7A7Au;
                // Only equality matters here, so Z is the only flag taken from this subtraction.
                uint epv = ctx.R2 - ctx.R1;
                ctx.Z = epv == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313236u, true);
                    goto LabelBlock_12;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 3, true);
                // R0 is overwritten with the second halfword. No path after this test needs the
                // pointer: LabelBlock_15 reloads R0 from R6, and LabelBlock_12 reloads it from the
                // table.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x2u);
                uint epw = ctx.R0;
                ctx.Z = epw == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313236u, true);
                    goto LabelBlock_12;
                }
                // On the marker path FUN_020D04F4 is skipped, and FUN_020D051C gets a flag of 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(34313268u, true);
                goto LabelBlock_15;
// Without a marker, FUN_020D04F4 always gets the halfword at +0x3C for the same index. The flag is
// 1 only when the +0x2A entry is nonzero. So: marker gives no call and flag 0; zero entry gives
// the call and flag 0; nonzero entry gives the call and flag 1.
LabelBlock_12:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 5, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R1 keeps table + R7 for the +0x3C read on both branches, while R0 is reused for
                // the +0x2A entry test. This add sets no flags.
                ctx.R1 = ctx.R0 + ctx.R7;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x2Au);
                uint epx = ctx.R0;
                ctx.Z = epx == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313260u, true);
                    goto LabelBlock_14;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313216u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 3, true);
                // The +0x3C halfword is read from the same R1, so index R4 - 13 selects the same
                // position in both tables. For R4 = 15, R7 is 4, so the reads are at +0x2E and
                // +0x40.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x3Cu);
                uint epy = ctx.R6;
                uint epz = 0;
                uint eqa = epy + epz;
                ctx.N = (int)eqa < 0; ctx.Z = eqa == 0; ctx.C = eqa < epy; ctx.V = (int)((epy ^ eqa) & (epz ^ eqa)) < 0;
                // R0 = R6 brings back the slot from the FUN_020D090C call at the top of this pass.
                ctx.R0 = eqa;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34313255u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313254u);
                Funcs.FUN_020D04F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313254u)) return;
LabelBlock_13:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 3, true);
                uint eqb = ctx.R6;
                uint eqc = 0;
                uint eqd = eqb + eqc;
                ctx.C = eqd < eqb; ctx.V = (int)((eqb ^ eqd) & (eqc ^ eqd)) < 0;
                ctx.R0 = eqd;
                uint eqe = 0x1u;
                // R1 = 1 is the flag for FUN_020D051C. R0 is reloaded from R6 because FUN_020D04F4
                // may have changed it.
                ctx.N = (int)eqe < 0; ctx.Z = eqe == 0; ctx.R1 = eqe;
                // The branch to LabelBlock_16 skips LabelBlock_15, which would reset R1 to 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313272u, true);
                goto LabelBlock_16;
LabelBlock_14:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 4, true);
                // R1 still holds the table address plus R7 from the zero path above; only R0 was
                // reloaded there.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x3Cu);
                uint eqf = ctx.R6;
                uint eqg = 0;
                uint eqh = eqf + eqg;
                ctx.N = (int)eqh < 0; ctx.Z = eqh == 0; ctx.C = eqh < eqf; ctx.V = (int)((eqf ^ eqh) & (eqg ^ eqh)) < 0;
                ctx.R0 = eqh;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34313269u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313268u);
                Funcs.FUN_020D04F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313268u)) return;
LabelBlock_15:;
                // Both the marker path and the zero-entry path end here with R0 = slot and R1 = 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 2, true);
                uint eqi = ctx.R6;
                uint eqj = 0;
                uint eqk = eqi + eqj;
                ctx.C = eqk < eqi; ctx.V = (int)((eqi ^ eqk) & (eqj ^ eqk)) < 0;
                ctx.R0 = eqk;
                uint eql = 0;
                // 0 sets Z and clears N, while C and V come from the x + 0 just above.
                ctx.N = (int)eql < 0; ctx.Z = eql == 0; ctx.R1 = eql;
LabelBlock_16:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34313277u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313276u);
                // FUN_020D051C is the last call of each pass in the first loop. Its result is not
                // used, because the loop head and the second loop's setup both overwrite R0.
                Funcs.FUN_020D051C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313276u)) return;
LabelBlock_17:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313248u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313280u, 1, true);
                // A signed compare with 21: the loop repeats while R4 <= 21 (Z set, or N differs
                // from V) and exits once R4 reaches 22.
                ctx.R4 = ctx.R4 + 1u;
                uint eqm = ctx.R4;
                uint eqn = 0x15u;
                uint eqo = eqm - eqn;
                ctx.N = (int)eqo < 0; ctx.Z = eqo == 0; ctx.V = (int)((eqm ^ eqn) & (eqm ^ eqo)) < 0;
                // Worked case: after the pass for slot 20, R4 becomes 21 and the difference is 0,
                // so Z is set and the loop repeats for slot 21. After that pass, R4 = 22 gives 1
                // with N and V clear, so control falls through.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313182u, true);
                    goto LabelBlock_8;
                }
                // This fetch covers the single instruction that sets R7 before the second loop.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313280u, 1, true);
                // The second run counts R7 from 22 to 30 inclusive, which is nine passes. R4 is
                // recomputed each pass as (R7 - 22) * 2, so this run reads the same +0x2A indices
                // 0..8 as the first run.
                ctx.R7 = 0x16u;
LabelBlock_18:;
                // The count 6 covers the 12 bytes from the loop head 34313284 to the FUN_020D0924
                // call at 34313296.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313280u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34313284u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34313284u);
                ctx.R4 = ctx.R7;
                ctx.R0 = ctx.R5;
                // R1 = R7 is the slot for FUN_020D0924 (22 to 30), while R4 becomes the table
                // index.
                ctx.R1 = ctx.R7;
                uint eqp = ctx.R4;
                uint eqq = 0x16u;
                uint eqr = eqp - eqq;
                // A subtraction sets C when no borrow occurs, so C = eqp >= eqq. With R7 at least
                // 22, C is set and the result lies in 0..8.
                ctx.N = (int)eqr < 0; ctx.Z = eqr == 0; ctx.C = eqp >= eqq; ctx.V = (int)((eqp ^ eqq) & (eqp ^ eqr)) < 0;
                ctx.R4 = eqr;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34313297u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313296u);
                // FUN_020D0924 gets the record and the slot number, and its result becomes R6 for
                // this pass.
                Funcs.FUN_020D0924(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313296u)) return;
LabelBlock_19:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313280u, 8, true);
                // R6 is callee-saved, so the value kept here stays valid through every later call
                // in this pass.
                ctx.R6 = ctx.R0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R4 becomes the byte offset 0..16, and it stays that way until the next loop head
                // recomputes it from R7.
                ctx.R4 = ctx.R4 << 1;
                uint eqs = ctx.R1;
                uint eqt = ctx.R4;
                uint equ = eqs + eqt;
                ctx.N = (int)equ < 0; ctx.Z = equ == 0; ctx.C = equ < eqs; ctx.V = (int)((eqs ^ equ) & (eqt ^ equ)) < 0;
                ctx.R1 = equ;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x2Au);
                // This run's lookup uses the area at SP+56, so the one at SP+72 is left as the
                // first run filled it.
                ctx.R0 = ctx.R13 + 56;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34313313u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313312u);
                Funcs.FUN_02035AE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313312u)) return;
LabelBlock_20:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313312u, 3, true);
                // R0 is reset to SP+56 for the same reason SP+72 is reset in the first loop.
                ctx.R0 = ctx.R13 + 56;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34313319u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313318u);
                Funcs.FUN_020750A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313318u)) return;
LabelBlock_21:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313312u, 2, true);
                uint eqv = ctx.R0;
                ctx.Z = eqv == 0;
                // A zero result here, or either failed marker test below, goes to LabelBlock_29 at
                // 34313420.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313420u, true);
                    goto LabelBlock_29;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313312u, 4, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313724u);
                ctx.R1 = 0x7A7Au;
                uint eqw = ctx.R2 - ctx.R1;
                ctx.Z = eqw == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313420u, true);
                    goto LabelBlock_29;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313312u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x2u);
                uint eqx = ctx.R0;
                ctx.Z = eqx == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313420u, true);
                    goto LabelBlock_29;
                }
                // On the marker path, the entry is expanded again into the area at SP+40. The
                // lookup result goes to FUN_020CFEEC as R2, with the sign-extended entry as R1 and
                // the slot in R0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313312u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313344u, 2, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // The area at SP+40 is separate from SP+56, so this second expansion does not
                // overwrite the area the marker check read.
                ctx.R0 = ctx.R13 + 40;
                uint eqy = ctx.R1;
                uint eqz = ctx.R4;
                uint era = eqy + eqz;
                ctx.N = (int)era < 0; ctx.Z = era == 0; ctx.C = era < eqy; ctx.V = (int)((eqy ^ era) & (eqz ^ era)) < 0;
                ctx.R1 = era;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x2Au);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34313349u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313348u);
                Funcs.FUN_02035AE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313348u)) return;
LabelBlock_22:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313344u, 3, true);
                ctx.R0 = ctx.R13 + 40;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34313355u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313354u);
                Funcs.FUN_020750A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313354u)) return;
LabelBlock_23:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313344u, 8, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // The address returned by FUN_020750A0 for SP+40 moves to R2, the third argument,
                // before R0 is replaced by the slot.
                ctx.R2 = ctx.R0;
                // R3 = table + R4 together with R1 = 0x2A form a register-offset load, and neither
                // move sets flags.
                ctx.R3 = ctx.R1 + ctx.R4;
                ctx.R1 = 0x2Au;
                // The same +0x2A entry is read again, this time sign-extended. For example, 0xFFFE
                // from the earlier unsigned load arrives here as 0xFFFFFFFE, that is -2.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R1);
                uint erb = ctx.R6;
                uint erc = 0;
                uint erd = erb + erc;
                ctx.N = (int)erd < 0; ctx.Z = erd == 0; ctx.C = erd < erb; ctx.V = (int)((erb ^ erd) & (erc ^ erd)) < 0;
                ctx.R0 = erd;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34313371u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313370u);
                Funcs.FUN_020CFEEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313370u)) return;
LabelBlock_24:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313344u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313376u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313728u);
                // The address 0x210B8B0 comes from the literal at 34313728. A zero result from
                // FUN_020CFF2C skips the next three calls, but the slot still reaches FUN_020D0004
                // with a flag of 1 through LabelBlock_28 and LabelBlock_35.
                ctx.R1 = 0x210B8B0u;
                uint ere = ctx.R6;
                uint erf = 0;
                uint erg = ere + erf;
                ctx.N = (int)erg < 0; ctx.Z = erg == 0; ctx.C = erg < ere; ctx.V = (int)((ere ^ erg) & (erf ^ erg)) < 0;
                // R0 = R6 replaces the FUN_020CFEEC result, which the marker path never tests.
                ctx.R0 = erg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406188u, true);
                ctx.R14 = 34313379u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313378u);
                // FUN_020CFF2C gets the slot and the fixed address. Its R0 result decides whether
                // the three calls below run.
                Funcs.FUN_020CFF2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313378u)) return;
LabelBlock_25:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313376u, 2, true);
                uint erh = ctx.R0;
                ctx.Z = erh == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313418u, true);
                    goto LabelBlock_28;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313376u, 6, true);
                // FUN_020CFFDC gets R1 = SP+6 and R2 = SP+4. The signed halfword it leaves at SP+4
                // becomes R2 for FUN_020CFF8C, with R1 = 0x62.
                ctx.R1 = ctx.R13 + 4u;
                ctx.R0 = ctx.R6;
                uint eri = ctx.R1;
                uint erj = 0x2u;
                uint erk = eri + erj;
                ctx.N = (int)erk < 0; ctx.Z = erk == 0; ctx.C = erk < eri; ctx.V = (int)((eri ^ erk) & (erj ^ erk)) < 0;
                ctx.R1 = erk;
                // R2 is formed with no flag update, unlike R1 above.
                ctx.R2 = ctx.R13 + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406364u, true);
                ctx.R14 = 34313395u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313394u);
                // FUN_020CFFDC receives the slot and the two scratch addresses. It runs only when
                // FUN_020CFF2C returned nonzero.
                Funcs.FUN_020CFFDC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313394u)) return;
LabelBlock_26:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313376u, 7, true);
                ctx.R3 = ctx.R13;
                ctx.R2 = 4u;
                // R3 = SP and R2 = 4 form SP+4. The halfword is sign-extended, so 0x8000 stored
                // there reaches FUN_020CFF8C as 0xFFFF8000.
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R2);
                uint erl = ctx.R6;
                uint erm = 0;
                uint ern = erl + erm;
                ctx.C = ern < erl; ctx.V = (int)((erl ^ ern) & (erm ^ ern)) < 0;
                ctx.R0 = ern;
                uint ero = 0x62u;
                ctx.N = (int)ero < 0; ctx.Z = ero == 0; ctx.R1 = ero;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406284u, true);
                ctx.R14 = 34313409u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313408u);
                Funcs.FUN_020CFF8C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313408u)) return;
LabelBlock_27:;
                // The count 5 covers the 10 bytes from 34313408 to the call at 34313418.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313408u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313732u);
                // The literal at 34313732 is read here. Adding 6 selects index 3 of the halfword
                // table that LabelBlock_34 and LabelBlock_39 index by value.
                ctx.R1 = 0x210C208u;
                uint ero2 = ctx.R6;
                uint erp = 0;
                uint erq = ero2 + erp;
                ctx.N = (int)erq < 0; ctx.Z = erq == 0; ctx.C = erq < ero2; ctx.V = (int)((ero2 ^ erq) & (erp ^ erq)) < 0;
                ctx.R0 = erq;
                // The halfword at 0x210C20E (0x210C208 + 6) is passed in R1, with the slot in R0.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x6u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406380u, true);
                ctx.R14 = 34313419u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313418u);
                Funcs.FUN_020CFFEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313418u)) return;
LabelBlock_28:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313408u, 1, true);
                // LabelBlock_28 only branches. Both routes into it, from the FUN_020CFFEC return
                // or from a zero FUN_020CFF2C result, continue at LabelBlock_35.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313510u, true);
                goto LabelBlock_35;
// Without a marker, a zero entry goes to LabelBlock_36, which uses the area at SP+8 and ends with
// flag 0. A nonzero entry uses SP+24. If FUN_020CFEEC then returns zero, FUN_020D0004 is skipped
// for this slot entirely.
LabelBlock_29:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313408u, 5, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                ctx.R0 = ctx.R0 + ctx.R4;
                // R0 = table + R4 serves only as the base for this load. The entry in R1 is what
                // the zero test and the later FUN_02035AE4 call use.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x2Au);
                uint err = ctx.R1;
                uint ers = 0;
                uint ert = err - ers;
                // Comparing with 0 sets Z exactly when the entry is 0. C is set for every value
                // because no borrow can occur, and V is always clear.
                ctx.N = (int)ert < 0; ctx.Z = ert == 0; ctx.C = err >= ers; ctx.V = (int)((err ^ ers) & (err ^ ert)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313516u, true);
                    goto LabelBlock_36;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313408u, 3, true);
                // R1 still holds the nonzero entry loaded above and is the input that FUN_02035AE4
                // expands.
                ctx.R0 = ctx.R13 + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34313437u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313436u);
                Funcs.FUN_02035AE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313436u)) return;
LabelBlock_30:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313408u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313440u, 1, true);
                ctx.R0 = ctx.R13 + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34313443u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313442u);
                Funcs.FUN_020750A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313442u)) return;
LabelBlock_31:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313440u, 9, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R3 holds the FUN_020750A0 result while R2 serves as the address base. It moves
                // to R2 below as the third argument.
                ctx.R3 = ctx.R0;
                ctx.R2 = ctx.R1 + ctx.R4;
                ctx.R1 = 0x2Au;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R6;
                uint eru = ctx.R3;
                uint erv = 0;
                uint erw = eru + erv;
                // Copying R3 into R2 with x + 0 updates all four flags from the lookup result. The
                // test after the call reads R0, not these flags.
                ctx.N = (int)erw < 0; ctx.Z = erw == 0; ctx.C = erw < eru; ctx.V = (int)((eru ^ erw) & (erv ^ erw)) < 0;
                ctx.R2 = erw;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34313461u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313460u);
                // FUN_020CFEEC gets the slot, the sign-extended entry and the lookup result, the
                // same arguments as on the marker path, but here its result is tested.
                Funcs.FUN_020CFEEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313460u)) return;
LabelBlock_32:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313440u, 2, true);
                uint erx = ctx.R0;
                ctx.Z = erx == 0;
                // A zero result goes to LabelBlock_42 at 34313574. That skips FUN_020CFFDC,
                // FUN_020CFF8C, FUN_020CFFEC and FUN_020D0004, so the pass only advances R7.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313574u, true);
                    goto LabelBlock_42;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313440u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313472u, 2, true);
                // This pair is SP+2 and SP+0; the value read back from SP+0 is passed with R1 =
                // 0x42.
                ctx.R1 = ctx.R13;
                ctx.R0 = ctx.R6;
                uint ery = ctx.R1;
                uint erz = 0x2u;
                uint esa = ery + erz;
                ctx.N = (int)esa < 0; ctx.Z = esa == 0; ctx.C = esa < ery; ctx.V = (int)((ery ^ esa) & (erz ^ esa)) < 0;
                ctx.R1 = esa;
                ctx.R2 = ctx.R13;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406364u, true);
                ctx.R14 = 34313477u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313476u);
                Funcs.FUN_020CFFDC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313476u)) return;
LabelBlock_33:;
                // The count 7 covers the 14 bytes from 34313476 to the call at 34313490.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313472u, 7, true);
                ctx.R3 = ctx.R13;
                ctx.R2 = 0u;
                // SP+0 holds the value written by FUN_020CFFDC through R2 = SP. It is
                // sign-extended before FUN_020CFF8C receives it.
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R2);
                uint esb = ctx.R6;
                uint esc = 0;
                uint esd = esb + esc;
                ctx.C = esd < esb; ctx.V = (int)((esb ^ esd) & (esc ^ esd)) < 0;
                ctx.R0 = esd;
                uint ese = 0x42u;
                ctx.N = (int)ese < 0; ctx.Z = ese == 0; ctx.R1 = ese;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406284u, true);
                ctx.R14 = 34313491u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313490u);
                Funcs.FUN_020CFF8C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313490u)) return;
LabelBlock_34:;
                // The halfword at table+0x4E plus the same offset is doubled to index the halfword
                // table at 0x210C208. For example, 5 becomes byte 10, which reads 0x210C212. The
                // four nine-halfword tables at +0x18, +0x2A, +0x3C and +0x4E are contiguous and
                // end at +0x5F, just below the +0x60 header halfword.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313472u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313504u, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                ctx.R0 = ctx.R6;
                // R0 = slot and R1 = table + R4, and neither move sets flags.
                ctx.R1 = ctx.R1 + ctx.R4;
                uint eqe2 = ctx.R1;
                uint esf = 0x4Eu;
                uint esg = eqe2 + esf;
                // Only V is computed for this addition, because the shift below rewrites N, Z and
                // C and leaves V untouched. The V from this add is the one that survives.
                ctx.V = (int)((eqe2 ^ esg) & (esf ^ esg)) < 0;
                ctx.R1 = esg;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                // R2 is twice the loaded halfword, at most 0x1FFFE. A halfword has bit 31 clear,
                // so the shift leaves C clear.
                uint esh = ctx.R1 << 1;
                // A shift left by one moves bit 31 of the unshifted value into C.
                ctx.N = (int)esh < 0; ctx.Z = esh == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R2 = esh;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313732u);
                ctx.R1 = 0x210C208u;
                // The doubled value is a byte offset from 0x210C208, and the halfword found there
                // goes to FUN_020CFFEC with the slot in R0.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406380u, true);
                ctx.R14 = 34313511u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313510u);
                Funcs.FUN_020CFFEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313510u)) return;
// Every path that reaches this block passes a flag of 1 to FUN_020D0004.
LabelBlock_35:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313504u, 3, true);
                uint esi = ctx.R6;
                uint esj = 0;
                uint esk = esi + esj;
                ctx.C = esk < esi; ctx.V = (int)((esi ^ esk) & (esj ^ esk)) < 0;
                // Both the FUN_020CFFEC return and the zero FUN_020CFF2C route arrive with R6
                // intact, so R0 is simply reloaded from it.
                ctx.R0 = esk;
                uint esl = 0x1u;
                ctx.N = (int)esl < 0; ctx.Z = esl == 0; ctx.R1 = esl;
                // The jump to LabelBlock_41 skips LabelBlock_40, which would set the flag to 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313570u, true);
                goto LabelBlock_41;
LabelBlock_36:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313504u, 3, true);
                // R1 is still the zero entry, so FUN_02035AE4 expands zero into the area at SP+8.
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34313523u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313522u);
                Funcs.FUN_02035AE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313522u)) return;
LabelBlock_37:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313504u, 3, true);
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34313529u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313528u);
                Funcs.FUN_020750A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313528u)) return;
LabelBlock_38:;
                // This block crosses two lines: 4 instructions from 34313528 up to 34313536, then
                // 5 more up to the call at 34313546.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313504u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313536u, 5, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                ctx.R3 = ctx.R0;
                ctx.R2 = ctx.R1 + ctx.R4;
                ctx.R1 = 0x2Au;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R6;
                uint esm = ctx.R3;
                uint esn = 0;
                uint eso = esm + esn;
                ctx.N = (int)eso < 0; ctx.Z = eso == 0; ctx.C = eso < esm; ctx.V = (int)((esm ^ eso) & (esn ^ eso)) < 0;
                // On this path the FUN_020CFEEC result is not tested, because LabelBlock_39
                // overwrites R0 with the slot.
                ctx.R2 = eso;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34313547u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313546u);
                Funcs.FUN_020CFEEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313546u)) return;
LabelBlock_39:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313536u, 10, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R1 + ctx.R4;
                uint esp = ctx.R1;
                uint esq = 0x4Eu;
                uint esr = esp + esq;
                // As in LabelBlock_34, only V is kept from this addition.
                ctx.V = (int)((esp ^ esr) & (esq ^ esr)) < 0;
                ctx.R1 = esr;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                uint ess = ctx.R1 << 1;
                ctx.N = (int)ess < 0; ctx.Z = ess == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R2 = ess;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34313732u);
                ctx.R1 = 0x210C208u;
                // The zero-entry path therefore reads the 0x210C208 entry chosen by the +0x4E
                // halfword, the same lookup a nonzero entry uses.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406380u, true);
                ctx.R14 = 34313567u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313566u);
                Funcs.FUN_020CFFEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313566u)) return;
// The zero-entry path passes a flag of 0 to FUN_020D0004.
LabelBlock_40:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313536u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 1, true);
                uint est = ctx.R6;
                uint esu = 0;
                uint esv = est + esu;
                ctx.C = esv < est; ctx.V = (int)((est ^ esv) & (esu ^ esv)) < 0;
                ctx.R0 = esv;
                uint esw = 0x0u;
                // R1 = 0 sets Z and clears N before the shared call.
                ctx.N = (int)esw < 0; ctx.Z = esw == 0; ctx.R1 = esw;
LabelBlock_41:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406404u, true);
                ctx.R14 = 34313575u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313574u);
                // FUN_020D0004 receives the slot in R0 and the flag, 1 or 0, in R1. Its result is
                // not used.
                Funcs.FUN_020D0004(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313574u)) return;
LabelBlock_42:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 3, true);
                // A signed compare with 30: the loop continues while R7 <= 30 and exits at 31.
                ctx.R7 = ctx.R7 + 1u;
                uint esx = ctx.R7;
                uint esy = 0x1Eu;
                uint esz = esx - esy;
                ctx.N = (int)esz < 0; ctx.Z = esz == 0; ctx.V = (int)((esx ^ esy) & (esx ^ esz)) < 0;
                // This test is the reverse of the first loop's: the branch leaves when R7 > 30 (Z
                // clear and N equal to V). The other path pays one more fetch and a branch back to
                // 34313284. For example, R7 = 31 gives 1 with N and V clear and exits.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313582u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(34313284u, true);
                    goto LabelBlock_18;
                }
LabelBlock_43:;
                // FUN_020D0924 is called for slot 12. R0 is not reset afterwards, so its result is
                // what FUN_020CFF2C receives, together with table+4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 4, true);
                uint esaa = ctx.R5;
                uint esab = 0;
                uint esac = esaa + esab;
                ctx.C = esac < esaa; ctx.V = (int)((esaa ^ esac) & (esab ^ esac)) < 0;
                ctx.R0 = esac;
                uint esad = 0xCu;
                // R0 = record and R1 = 12 are the arguments for FUN_020D0924.
                ctx.N = (int)esad < 0; ctx.Z = esad == 0; ctx.R1 = esad;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34313591u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313590u);
                Funcs.FUN_020D0924(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313590u)) return;
LabelBlock_44:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 4, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                uint esae = ctx.R1;
                uint esaf = 0x4u;
                uint esag = esae + esaf;
                ctx.N = (int)esag < 0; ctx.Z = esag == 0; ctx.C = esag < esae; ctx.V = (int)((esae ^ esag) & (esaf ^ esag)) < 0;
                // R1 = table + 4 is an address, not a loaded value. R0 is still the FUN_020D0924
                // result.
                ctx.R1 = esag;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406188u, true);
                ctx.R14 = 34313599u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313598u);
                Funcs.FUN_020CFF2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313598u)) return;
LabelBlock_45:;
                // The loop setup spans the end of the line at 34313568 and the start of the line
                // at 34313600.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313568u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313600u, 2, true);
                // The third run counts R4 from 3 to 11. R7 = 0 is the value used for empty
                // entries, and R6 = 24 (0x18) is the offset of the signed table read alongside the
                // +0x2A table.
                ctx.R4 = 0x3u;
                // R7 and R6 are set once here and never written inside the loop, and both are
                // callee-saved, so every pass uses 0 and 24.
                ctx.R7 = 0x0u;
                ctx.R6 = 24u;
LabelBlock_46:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313600u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34313604u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34313604u);
                ctx.R0 = ctx.R5;
                uint esah = ctx.R4;
                uint esai = 0;
                uint esaj = esah + esai;
                ctx.N = (int)esaj < 0; ctx.Z = esaj == 0; ctx.C = esaj < esah; ctx.V = (int)((esah ^ esaj) & (esai ^ esaj)) < 0;
                ctx.R1 = esaj;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34313613u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313612u);
                // FUN_020D0918 gets the record and R4 as the slot. Its R0 result stays in R0
                // through the table reads and becomes the first argument to FUN_020CFDA4.
                Funcs.FUN_020D0918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313612u)) return;
LabelBlock_47:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313600u, 7, true);
                // Index (R4 - 3) * 2: a zero entry at +0x2A passes 0, and otherwise the signed
                // halfword at the same index from +0x18 is passed. For example, R4 = 5 checks
                // +0x2E and reads +0x1C.
                ctx.R2 = ctx.R4 - 0x3u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                ctx.R2 = ctx.R2 << 1;
                // R2 = table + (R4 - 3) * 2 is the base for both the +0x2A test and the +0x18
                // read. None of these three steps sets flags.
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 0x2Au);
                uint esak = ctx.R1;
                uint esal = 0x0u;
                uint esam = esak - esal;
                // C is set for every value since subtracting 0 never borrows, and only Z decides
                // the branch.
                ctx.N = (int)esam < 0; ctx.Z = esam == 0; ctx.C = esak >= esal; ctx.V = (int)((esak ^ esal) & (esak ^ esam)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313630u, true);
                    goto LabelBlock_48;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313600u, 2, true);
                // The +0x2A value itself is not passed. It only selects between 0 and the signed
                // +0x18 halfword at the same index.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R6);
                // 34313632 is LabelBlock_49, so this branch skips the zero move.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313632u, true);
                goto LabelBlock_49;
LabelBlock_48:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313600u, 1, true);
                uint esan = ctx.R7;
                uint esao = 0x0u;
                uint esap = esan + esao;
                // R7 + 0 gives 0 here, so Z is set and N, C and V are clear.
                ctx.N = (int)esap < 0; ctx.Z = esap == 0; ctx.C = esap < esan; ctx.V = (int)((esan ^ esap) & (esao ^ esap)) < 0;
                ctx.R1 = esap;
LabelBlock_49:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313632u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34313637u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313636u);
                // FUN_020CFDA4 receives the FUN_020D0918 result in R0 and the chosen value in R1.
                // Its result is not used.
                Funcs.FUN_020CFDA4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313636u)) return;
LabelBlock_50:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313632u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                uint esaq = ctx.R4;
                uint esar = 0xBu;
                uint esas = esaq - esar;
                // Worked case: after the pass for slot 11, R4 = 12 gives 1 with Z clear and N
                // equal to V, so the loop ends.
                ctx.N = (int)esas < 0; ctx.Z = esas == 0; ctx.V = (int)((esaq ^ esar) & (esaq ^ esas)) < 0;
                // The loop repeats while R4 <= 11.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313604u, true);
                    goto LabelBlock_46;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313632u, 5, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R0 = 0 serves only as the register offset for this load. Both paths replace it
                // with the record before the next call.
                ctx.R0 = 0x0u;
                // This reads the signed halfword at table+0.
                ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                uint esat = ctx.R4;
                uint esau = 0;
                uint esav = esat - esau;
                // Z is not written by this compare, and the branch below uses only N and V.
                ctx.N = (int)esav < 0; ctx.V = (int)((esat ^ esau) & (esat ^ esav)) < 0;
                // A compare against 0 cannot overflow, so V is clear and N != V means the value is
                // negative. A negative value makes slot 1 receive 14.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313668u, true);
                    goto LabelBlock_52;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313632u, 4, true);
                uint esaw = ctx.R5;
                uint esax = 0;
                uint esay = esaw + esax;
                ctx.C = esay < esaw; ctx.V = (int)((esaw ^ esay) & (esax ^ esay)) < 0;
                // The non-negative path calls FUN_020D0918 for slot 1 first. R4 keeps the +0 value
                // across the call because it is callee-saved.
                ctx.R0 = esay;
                uint esaz = 0x1u;
                ctx.N = (int)esaz < 0; ctx.Z = esaz == 0; ctx.R1 = esaz;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34313661u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313660u);
                Funcs.FUN_020D0918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313660u)) return;
// A non-negative value is reduced by one and sign-extended from 16 bits: 0 gives -1 (0xFFFFFFFF)
// and 300 gives 299.
LabelBlock_51:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313632u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 2, true);
                uint esba = ctx.R4;
                uint esbb = 0x1u;
                // Only V is computed for this subtraction, because the shift pair below rewrites
                // N, Z and C.
                uint esbc = esba - esbb;
                ctx.V = (int)((esba ^ esbb) & (esba ^ esbc)) < 0;
                ctx.R1 = esbc;
                // R4 came from a signed halfword and is non-negative here, so R4 - 1 lies in
                // -1..32766. That range already fits in 16 signed bits, so the shift pair leaves
                // the value unchanged.
                ctx.R1 = ctx.R1 << 16; uint esbd = (uint)((int)ctx.R1 >> 16);
                // ctx.R1 here is the value already shifted left by 16, so its low 16 bits are zero
                // and C always comes out clear.
                ctx.N = (int)esbd < 0; ctx.Z = esbd == 0; ctx.C = (ctx.R1 & 0x8000u) != 0; ctx.R1 = esbd;
                // 34313678 is LabelBlock_54, so this branch skips the fallback 14. R0 still holds
                // the FUN_020D0918 result.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313678u, true);
                goto LabelBlock_54;
LabelBlock_52:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 4, true);
                uint esbe = ctx.R5;
                uint esbf = 0;
                uint esbg = esbe + esbf;
                ctx.C = esbg < esbe; ctx.V = (int)((esbe ^ esbg) & (esbf ^ esbg)) < 0;
                ctx.R0 = esbg;
                uint esbh = 0x1u;
                // Both paths call FUN_020D0918 with slot 1 before R1 is chosen, so R0 for
                // FUN_020CFDA4 is that call's result either way.
                ctx.N = (int)esbh < 0; ctx.Z = esbh == 0; ctx.R1 = esbh;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34313677u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313676u);
                Funcs.FUN_020D0918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313676u)) return;
LabelBlock_53:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 1, true);
                // 14 (0xE) replaces any negative +0 value, for example -5 (0xFFFFFFFB).
                uint esbi = 0xEu;
                ctx.N = (int)esbi < 0; ctx.Z = esbi == 0; ctx.R1 = esbi;
LabelBlock_54:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34313683u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313682u);
                // This second FUN_020CFDA4 call sits where both +0 paths meet.
                Funcs.FUN_020CFDA4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313682u)) return;
LabelBlock_55:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 5, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCu);
                // R1 = 2 is used twice: as the byte offset for this load, and again, left
                // unchanged, as the slot argument to FUN_020D0918 on both paths below. Changing
                // this value moves both.
                ctx.R1 = 0x2u;
                ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
                uint esbj = ctx.R4;
                uint esbk = 0;
                uint esbl = esbj - esbk;
                ctx.N = (int)esbl < 0; ctx.V = (int)((esbj ^ esbk) & (esbj ^ esbl)) < 0;
                // A negative value at +2 gives the fallback 4. Otherwise the value is passed
                // unchanged, with no minus one, unlike the +0 value.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313702u, true);
                    goto LabelBlock_57;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313664u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 1, true);
                uint esbm = ctx.R5;
                uint esbn = 0;
                uint esbo = esbm + esbn;
                // R0 = record is set with full flags, while R1 still holds 2 from the load offset.
                ctx.N = (int)esbo < 0; ctx.Z = esbo == 0; ctx.C = esbo < esbm; ctx.V = (int)((esbm ^ esbo) & (esbn ^ esbo)) < 0;
                ctx.R0 = esbo;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34313699u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313698u);
                Funcs.FUN_020D0918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313698u)) return;
LabelBlock_56:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 2, true);
                uint esbp = ctx.R4;
                uint esbq = 0;
                uint esbr = esbp + esbq;
                ctx.N = (int)esbr < 0; ctx.Z = esbr == 0; ctx.C = esbr < esbp; ctx.V = (int)((esbp ^ esbr) & (esbq ^ esbr)) < 0;
                // R1 = R4 is passed unchanged: 0 stays 0 and 7 stays 7. Only negative values are
                // replaced.
                ctx.R1 = esbr;
                // 34313710 is LabelBlock_59, so this branch skips the fallback 4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34313710u, true);
                goto LabelBlock_59;
LabelBlock_57:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 3, true);
                uint esbs = ctx.R5;
                uint esbt = 0;
                uint esbu = esbs + esbt;
                ctx.N = (int)esbu < 0; ctx.Z = esbu == 0; ctx.C = esbu < esbs; ctx.V = (int)((esbs ^ esbu) & (esbt ^ esbu)) < 0;
                ctx.R0 = esbu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34313709u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313708u);
                Funcs.FUN_020D0918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313708u)) return;
LabelBlock_58:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 1, true);
                uint esbv = 0x4u;
                // 4 replaces any negative +2 value, for example -1.
                ctx.N = (int)esbv < 0; ctx.Z = esbv == 0; ctx.R1 = esbv;
LabelBlock_59:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34313715u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313714u);
                // This third FUN_020CFDA4 call gets the FUN_020D0918 result for slot 2 in R0.
                Funcs.FUN_020CFDA4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313714u)) return;
LabelBlock_60:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 3, true);
                uint esbw = ctx.R5;
                uint esbx = 0;
                uint esby = esbw + esbx;
                ctx.N = (int)esby < 0; ctx.Z = esby == 0; ctx.C = esby < esbw; ctx.V = (int)((esbw ^ esby) & (esbx ^ esby)) < 0;
                ctx.R0 = esby;
                // FUN_020D093C is called with the record as R0 and ends the sequence of writes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408764u, true);
                ctx.R14 = 34313721u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34313720u);
                Funcs.FUN_020D093C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34313720u)) return;
LabelBlock_61:;
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34313696u, 2, true);
                // The epilogue mirrors the prologue: it drops 0x58 bytes, reloads the six words in
                // the order they were stored, then raises R13 by 0x18 back to its entry value. The
                // reload order must stay in step with the stores at the start.
                ctx.R13 = ctx.R13 + 0x58u;
                uint esbz = ctx.R13;
                // esca is the SP after the scratch area is dropped, which is where the prologue
                // stored R3.
                uint esca = esbz;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(esca);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(esca + 0x4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(esca + 0x8u);
                // R3 through R7 get the caller's values back, including R5, the record pointer
                // this routine used throughout.
                ctx.R6 = NTRModern.ARM9.Memory.Read32(esca + 0xCu); ctx.R7 = NTRModern.ARM9.Memory.Read32(esca + 0x10u);
                // The saved return address goes to a local rather than a register, and it decides
                // where control goes below.
                uint escb = NTRModern.ARM9.Memory.Read32(esca + 0x14u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(esca, 6, false);
                // R13 ends 0x70 above the body's SP, which equals its value on entry.
                ctx.R13 = esbz + 0x18u;
                // The return is charged as a jump, with the Thumb flag taken from bit 0 of the
                // popped address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(escb, (escb & 1u) != 0);
                // A plain return happens only when the popped address equals the caller's R14 with
                // bit 0 ignored. Any other popped address that is a branch target inside this
                // routine resumes at that label. Any other address from 0x020B939A up to 622 bytes
                // past it (34313114..34313735) lands mid-block and throws JumpError. Anything else
                // leaves through IndirectJump and TailJump.
                if ((escb & ~1u) != matchedThumbToken)
                {
                    // Each case is an in-routine branch target. A popped address equal to one of
                    // them continues the routine at that label, with R13 already back at its entry
                    // value.
                    switch (escb & ~1u)
                    {
                        // For example, a popped 34313183 clears to 34313182 and continues at the
                        // first loop head.
                        case 34313182u:
                            goto LabelBlock_8;
                        case 34313236u:
                            goto LabelBlock_12;
                        case 34313260u:
                            goto LabelBlock_14;
                        case 34313268u:
                            goto LabelBlock_15;
                        case 34313272u:
                            goto LabelBlock_16;
                        case 34313284u:
                            goto LabelBlock_18;
                        case 34313418u:
                            goto LabelBlock_28;
                        case 34313420u:
                            goto LabelBlock_29;
                        case 34313510u:
                            goto LabelBlock_35;
                        case 34313516u:
                            goto LabelBlock_36;
                        case 34313570u:
                            goto LabelBlock_41;
                        case 34313574u:
                            goto LabelBlock_42;
                        case 34313582u:
                            goto LabelBlock_43;
                        case 34313604u:
                            goto LabelBlock_46;
                        case 34313630u:
                            goto LabelBlock_48;
                        case 34313632u:
                            goto LabelBlock_49;
                        case 34313668u:
                            goto LabelBlock_52;
                        case 34313678u:
                            goto LabelBlock_54;
                        case 34313702u:
                            goto LabelBlock_57;
                        case 34313710u:
                            goto LabelBlock_59;
                        default:
                            // The unsigned subtraction also covers addresses below the start. For
                            // example, 34313000 - 34313114 wraps to about 4.29e9, which is not
                            // below 622, so it goes to IndirectJump instead of throwing.
                            if ((escb & ~1u) - 0x020B939Au < 622u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B9398", 34313722u, escb);
                            // R14 is taken before IndirectJump runs, so TailJump receives the
                            // value from before that jump.
                            uint escc = ctx.R14;
                            // IndirectJump receives the popped address with bit 0 still set, so
                            // the target keeps its Thumb marker.
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, escb);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, escc, matchedThumbToken);
                            // After the break, the CPSR write below still runs.
                            break;
                    }
                }
                // CPSR bit 5 is the Thumb flag. It is set when bit 0 of the return address is 1 and
                // cleared when it is 0.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((escb & 1u) << 5), 255);
            }
        }
    }
}
