/*
 * Runs a Thumb routine entered at 0x02037E04 against the guest registers and memory in ctx, and
 * charges fetch, jump and memory cycles to Scheduler.Cycles as it goes. It saves R4–R7 and LR and
 * reserves a 0x54-byte frame. It then stores the FUN_020A532C result and the incoming R0 in a
 * small block on the stack and queries that block through FUN_02032D04 with indices 0 to 3. If
 * index 1 yields -1, the index-0 value goes to FUN_0205D828. Otherwise an entry built by
 * FUN_020379B4, FUN_0202D5E8 and FUN_02023278 replaces the slot chosen by the index-0 value in a
 * word table, with indirect calls made on the new and old entries. A resume label follows each
 * call, so pending resumes and unwinding can re-enter the body part way through.
 */
using LibRecomp;
using NTRModern;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>Original recompiled function bodies.</summary>
        public static partial class Original
        {
            public static void FUN_02037E04(RecompContext ctx)
            {
                // Records entry to this routine with Recomp before any other work, resumed entries
                // included.
                Recomp.NoteEntry(0x0203_7E04);
                // This is the caller's return address with bit 0, the Thumb flag, cleared. The
                // epilogue compares the popped return address with it to tell a plain return from
                // one that must be dispatched elsewhere.
                var __EXITSP_32 = ctx.R14 & ~1u;
                // When a resume is pending, each return point that follows a call is tried in
                // turn, and a match jumps straight to its label, skipping the prologue. The frame
                // and saved registers must therefore already be in guest memory with SP lowered.
                // If nothing matches, execution falls through to a normal entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203_7E0E)) goto L_02037E0E;
                    if (Recomp.TakePendingResume(0x0203_7E20)) goto L_02037E20;
                    if (Recomp.TakePendingResume(0x0203_7E2C)) goto L_02037E2C;
                    if (Recomp.TakePendingResume(0x0203_7E38)) goto L_02037E38;
                    if (Recomp.TakePendingResume(0x0203_7E3A)) goto L_02037E3A;
                    if (Recomp.TakePendingResume(0x0203_7E42)) goto L_02037E42;
                    if (Recomp.TakePendingResume(0x0203_7E4C)) goto L_02037E4C;
                    if (Recomp.TakePendingResume(0x0203_7E56)) goto L_02037E56;
                    if (Recomp.TakePendingResume(0x0203_7E62)) goto L_02037E62;
                    if (Recomp.TakePendingResume(0x0203_7E6C)) goto L_02037E6C;
                    if (Recomp.TakePendingResume(0x0203_7E76)) goto L_02037E76;
                    if (Recomp.TakePendingResume(0x0203_7E8C)) goto L_02037E8C;
                    if (Recomp.TakePendingResume(0x0203_7E9A)) goto L_02037E9A;
                    if (Recomp.TakePendingResume(0x0203_7EA2)) goto L_02037EA2;
                    if (Recomp.TakePendingResume(0x0203_7EA4)) goto L_02037EA4;
                }
                // Fetch cost is charged per 0x20-aligned region of code addresses. Blocks that
                // straddle a region boundary, such as the one at L_02037E3A, add two FetchCycles
                // terms.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E00, 5, true);
                Recomp.NoteBlock(ctx, 0x0203_7E04);
                // Pending scheduler events run before the body once the cycle count reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203_7E04);
                // Pushes R4–R7 and R14 as five consecutive words at SP-0x14, lowest register at
                // the lowest address, which is the order the epilogue reads them back.
                var call_uintstate_15 = ctx.R13;
                var call_uintstate_16 = call_uintstate_15 - 0x14u;
                Memory.Write32(call_uintstate_16, ctx.R4);
                Memory.Write32(call_uintstate_16 + 4, ctx.R5);
                Memory.Write32(call_uintstate_16 + 8, ctx.R6);
                Memory.Write32(call_uintstate_16 + 12, ctx.R7);
                Memory.Write32(call_uintstate_16 + 16, ctx.R14);
                // The discount that SequentialSaving reports for the five-word burst is subtracted
                // after the stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(call_uintstate_16, 5, true);
                ctx.R13 = call_uintstate_15 - 0x14u;
                // Reserves 0x54 bytes of locals below the saved registers; the epilogue adds 0x54
                // back before popping.
                ctx.R13 = ctx.R13 - 0x54u;
                // Copies the incoming R0 into R4 with the flags of a flag-setting move: adding
                // zero leaves C and V clear, and N and Z follow the value. R4 holds the incoming
                // R0 across the next call, while R0 itself passes through to FUN_020A532C
                // unchanged.
                var add_uint_17 = ctx.R0;
                var add_uint_20 = 0u;
                var add_uint_21 = add_uint_17 + add_uint_20;
                ctx.N = (int)add_uint_21 < 0;
                ctx.Z = add_uint_21 == 0;
                ctx.C = add_uint_21 < add_uint_17;
                ctx.V = (int)((add_uint_17 ^ add_uint_21) & (add_uint_20 ^ add_uint_21)) < 0;
                ctx.R4 = add_uint_21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_532C, true);
                // LR gets the return point with bit 0 set for Thumb, and the call is bracketed by
                // PushActiveCall and PopActiveCall with the same return address.
                ctx.R14 = 0x0203_7E0F;
                Recomp.PushActiveCall(0x0203_7E0E);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // After a call, an unwind that is not meant to resume here leaves the routine at
                // once, with ctx as the callee left it.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E0E)) return;
                L_02037E0E: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E00, 9, true);
                // Builds a four-word block at SP+4: the call result at +4 and +0xC, and the
                // incoming R0 (held in R4) at +8 and +0x10. SP+4 then becomes the first argument,
                // with index 0 in R1.
                Memory.Write32(ctx.R13 + 0xC, ctx.R0);
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = ctx.R13 + 0x4;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 0x10, ctx.R4);
                Memory.Write32(ctx.R13 + 0x8, ctx.R4);
                // R4 is zeroed here and stays 0 on the -1 path to L_02037EA4, so that path returns
                // 0.
                var mov_uint_24 = 0u;
                ctx.N = (int)mov_uint_24 < 0;
                ctx.Z = mov_uint_24 == 0;
                ctx.R4 = mov_uint_24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
                ctx.R14 = 0x0203_7E21;
                Recomp.PushActiveCall(0x0203_7E20);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E20)) return;
                L_02037E20: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E20, 6, true);
                // R5 keeps the index-0 result; it later becomes both the FUN_0205D828 argument and
                // the table index.
                var add_uint_28 = ctx.R0;
                var add_uint_29 = 0u /* implicit {0, 0} */;
                var add_uint_30 = add_uint_28 + add_uint_29;
                ctx.C = add_uint_30 < add_uint_28;
                ctx.V = (int)((add_uint_28 ^ add_uint_30) & (add_uint_29 ^ add_uint_30)) < 0;
                ctx.R5 = add_uint_30;
                ctx.R0 = ctx.R13 + 0x4;
                // R6 = 1 serves as the next index and, below, as the base of the -1 comparison
                // value.
                ctx.R6 = 1;
                var mov_uint_26 = 1u;
                ctx.N = (int)mov_uint_26 < 0;
                ctx.Z = mov_uint_26 == 0;
                ctx.R1 = mov_uint_26;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
                ctx.R14 = 0x0203_7E2D;
                Recomp.PushActiveCall(0x0203_7E2C);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E2C)) return;
                L_02037E2C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E20, 3, true);
                // R1 = 1 - 2 wraps to 0xFFFFFFFF, so Z is set only when the index-1 result is -1.
                // This compare sets Z alone and leaves N, C and V from the earlier move.
                ctx.R1 = ctx.R6 - 2u;
                var ands_uint_33 = ctx.R0 - ctx.R1;
                ctx.Z = ands_uint_33 == 0;
                // Any value other than -1 goes to L_02037E3A; -1 falls through, passes the index-0
                // value to FUN_0205D828 and returns 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_7E3A, true);
                    goto L_02037E3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E20, 3, true);
                var add_uint_36 = ctx.R5;
                var add_uint_37 = 0u /* implicit {0, 0} */;
                var add_uint_38 = add_uint_36 + add_uint_37;
                ctx.N = (int)add_uint_38 < 0;
                ctx.Z = add_uint_38 == 0;
                ctx.C = add_uint_38 < add_uint_36;
                ctx.V = (int)((add_uint_36 ^ add_uint_38) & (add_uint_37 ^ add_uint_38)) < 0;
                ctx.R0 = add_uint_38;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_D828, true);
                ctx.R14 = 0x0203_7E39;
                Recomp.PushActiveCall(0x0203_7E38);
                FUN_0205D828(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E38)) return;
                L_02037E38: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E20, 1, true);
                // Jumps straight to the epilogue with R4 still 0 from before the index-0 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_7EA4, true);
                goto L_02037EA4;
                L_02037E3A: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E20, 3, true) + CPUTiming.FetchCycles(0x0203_7E40, 1, true);
                // Index 1 is requested again. Its result goes to R6, index 2 to R7 and index 3 to
                // R3, and all three become arguments to FUN_020379B4.
                ctx.R0 = ctx.R13 + 0x4;
                var add_uint_41 = ctx.R6;
                var add_uint_42 = 0u /* implicit {0, 0} */;
                var add_uint_43 = add_uint_41 + add_uint_42;
                ctx.N = (int)add_uint_43 < 0;
                ctx.Z = add_uint_43 == 0;
                ctx.C = add_uint_43 < add_uint_41;
                ctx.V = (int)((add_uint_41 ^ add_uint_43) & (add_uint_42 ^ add_uint_43)) < 0;
                ctx.R1 = add_uint_43;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
                ctx.R14 = 0x0203_7E43;
                Recomp.PushActiveCall(0x0203_7E42);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E42)) return;
                L_02037E42: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E40, 5, true);
                var add_uint_44 = ctx.R0;
                var add_uint_45 = 0u /* implicit {0, 0} */;
                var add_uint_46 = add_uint_44 + add_uint_45;
                ctx.C = add_uint_46 < add_uint_44;
                ctx.V = (int)((add_uint_44 ^ add_uint_46) & (add_uint_45 ^ add_uint_46)) < 0;
                ctx.R6 = add_uint_46;
                ctx.R0 = ctx.R13 + 0x4;
                var mov_uint_47 = 2u /* implicit {2, 2} */;
                ctx.N = (int)mov_uint_47 < 0;
                ctx.Z = mov_uint_47 == 0;
                ctx.R1 = mov_uint_47;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
                ctx.R14 = 0x0203_7E4D;
                Recomp.PushActiveCall(0x0203_7E4C);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E4C)) return;
                L_02037E4C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E40, 5, true);
                var add_uint_48 = ctx.R0;
                var add_uint_49 = 0u /* implicit {0, 0} */;
                var add_uint_50 = add_uint_48 + add_uint_49;
                ctx.C = add_uint_50 < add_uint_48;
                ctx.V = (int)((add_uint_48 ^ add_uint_50) & (add_uint_49 ^ add_uint_50)) < 0;
                ctx.R7 = add_uint_50;
                ctx.R0 = ctx.R13 + 0x4;
                var mov_uint_51 = 3u /* implicit {3, 3} */;
                ctx.N = (int)mov_uint_51 < 0;
                ctx.Z = mov_uint_51 == 0;
                ctx.R1 = mov_uint_51;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
                ctx.R14 = 0x0203_7E57;
                Recomp.PushActiveCall(0x0203_7E56);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E56)) return;
                L_02037E56: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E40, 5, true) + CPUTiming.FetchCycles(0x0203_7E60, 1, true);
                ctx.R3 = ctx.R0;
                // Calls FUN_020379B4 with R0 = SP+0x14 (the frame above the four-word block), R1 =
                // index-1 value, R2 = index-2 value and R3 = index-3 value.
                ctx.R0 = ctx.R13 + 0x14;
                ctx.R1 = ctx.R6;
                var add_uint_52 = ctx.R7;
                var add_uint_53 = 0u /* implicit {0, 0} */;
                var add_uint_54 = add_uint_52 + add_uint_53;
                ctx.N = (int)add_uint_54 < 0;
                ctx.Z = add_uint_54 == 0;
                ctx.C = add_uint_54 < add_uint_52;
                ctx.V = (int)((add_uint_52 ^ add_uint_54) & (add_uint_53 ^ add_uint_54)) < 0;
                ctx.R2 = add_uint_54;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_79B4, true);
                ctx.R14 = 0x0203_7E63;
                Recomp.PushActiveCall(0x0203_7E62);
                FUN_020379B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E62)) return;
                L_02037E62: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E60, 2, true);
                var cmp_uint_55 = ctx.R0;
                // A zero result skips the build and the table update and goes to L_02037EA2, where
                // R4 is zeroed and 0 is returned.
                ctx.Z = cmp_uint_55 == 0x0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_7EA2, true);
                    goto L_02037EA2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E60, 3, true);
                // R4 is still 0 here, so FUN_0202D5E8 gets the nonzero FUN_020379B4 result in R0
                // and 0 in R1.
                var add_uint_59 = ctx.R4;
                var add_uint_60 = 0u /* implicit {0, 0} */;
                var add_uint_61 = add_uint_59 + add_uint_60;
                ctx.N = (int)add_uint_61 < 0;
                ctx.Z = add_uint_61 == 0;
                ctx.C = add_uint_61 < add_uint_59;
                ctx.V = (int)((add_uint_59 ^ add_uint_61) & (add_uint_60 ^ add_uint_61)) < 0;
                ctx.R1 = add_uint_61;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_D5E8, true);
                ctx.R14 = 0x0203_7E6D;
                Recomp.PushActiveCall(0x0203_7E6C);
                FUN_0202D5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E6C)) return;
                L_02037E6C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E60, 5, true);
                // The FUN_0202D5E8 result is stored at [SP], and SP is passed as R0, so
                // FUN_02023278 receives the address of that slot with R1 = 0.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13;
                var add_uint_62 = ctx.R4;
                var add_uint_63 = 0u /* implicit {0, 0} */;
                var add_uint_64 = add_uint_62 + add_uint_63;
                ctx.N = (int)add_uint_64 < 0;
                ctx.Z = add_uint_64 == 0;
                ctx.C = add_uint_64 < add_uint_62;
                ctx.V = (int)((add_uint_62 ^ add_uint_64) & (add_uint_63 ^ add_uint_64)) < 0;
                ctx.R1 = add_uint_64;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_3278, true);
                ctx.R14 = 0x0203_7E77;
                Recomp.PushActiveCall(0x0203_7E76);
                FUN_02023278(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E76)) return;
                L_02037E76: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E60, 5, true) + CPUTiming.FetchCycles(0x0203_7E80, 3, true);
                // The table offset is index0 * 5 * 64, a stride of 0x140 bytes. For index0 = 3, R1
                // = 3 + 12 = 15 and R5 = 15 << 6 = 0x3C0.
                var lsl_uint_65 = ctx.R5 << 2;
                var add_uint_66 = ctx.R5 + lsl_uint_65;
                ctx.R1 = add_uint_66;
                // Charges the word read that supplies the table base constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_7EAC);
                ctx.R7 = 0x0219CA88;
                var lsl_uint_67 = ctx.R1 << 6;
                ctx.R5 = lsl_uint_67;
                // R4 becomes the new entry (the FUN_02023278 result), and R6 takes the slot's
                // current entry before it is overwritten.
                ctx.R4 = ctx.R0;
                ctx.R6 = Loads.Word(ctx.R7 + lsl_uint_67);
                var cmp_uint_68 = ctx.R4;
                var cmp_uint_71 = 0u /* implicit {0, 0} */;
                var cmp_uint_72 = cmp_uint_68 - cmp_uint_71;
                ctx.N = (int)cmp_uint_72 < 0;
                ctx.Z = cmp_uint_72 == 0;
                ctx.C = cmp_uint_68 >= cmp_uint_71;
                ctx.V = (int)((cmp_uint_68 ^ cmp_uint_71) & (cmp_uint_68 ^ cmp_uint_72)) < 0;
                // A zero new entry skips the indirect call and goes straight to the store at
                // L_02037E8C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_7E8C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E80, 3, true);
                    // The call target is the word at offset 8 of the block addressed by the
                    // entry's first word, and the entry itself stays in R0. Bit 0 of the target
                    // selects Thumb or ARM timing, and LookupFunc maps the address to code.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x8);
                    var rec_target_99 = ctx.R1;
                    ctx.R14 = 0x0203_7E8Du;
                    Scheduler.Cycles += CPUTiming.JumpCycles(rec_target_99, (rec_target_99 & 1) != 0);
                    ctx.R14 = 0x0203_7E8Du;
                    Recomp.LookupFunc(rec_target_99)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E8C)) return;
                }
                L_02037E8C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E80, 3, true);
                // Stores the new entry, which may be 0, into the slot whether or not the call
                // above ran.
                Memory.Write32(ctx.R7 + ctx.R5, ctx.R4);
                var ldr_uint_73 = ctx.R6;
                // A zero old entry is skipped; a nonzero one gets the same kind of indirect call,
                // through offset 0xC of its first word, with the old entry in R0.
                ctx.Z = ldr_uint_73 == 0x0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_7E9A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E80, 4, true);
                    var add_uint_74 = ctx.R6;
                    var add_uint_75 = 0u /* implicit {0, 0} */;
                    var add_uint_76 = add_uint_74 + add_uint_75;
                    ctx.N = (int)add_uint_76 < 0;
                    ctx.Z = add_uint_76 == 0;
                    ctx.C = add_uint_76 < add_uint_74;
                    ctx.V = (int)((add_uint_74 ^ add_uint_76) & (add_uint_75 ^ add_uint_76)) < 0;
                    ctx.R0 = add_uint_76;
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0xC);
                    var rec_target_100 = ctx.R1;
                    ctx.R14 = 0x0203_7E9Bu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(rec_target_100, (rec_target_100 & 1) != 0);
                    ctx.R14 = 0x0203_7E9Bu;
                    Recomp.LookupFunc(rec_target_100)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7E9A)) return;
                }
                L_02037E9A: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7E80, 3, true) + CPUTiming.FetchCycles(0x0203_7EA0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_7EB0);
                // FUN_02036F3C receives a second constant base plus the same 0x140-stride offset,
                // so both tables are indexed by the index-0 value.
                ctx.R0 = 0x0219C9AC;
                var add_uint_81 = ctx.R0;
                var add_uint_82 = ctx.R5;
                var add_uint_83 = add_uint_81 + add_uint_82;
                ctx.N = (int)add_uint_83 < 0;
                ctx.Z = add_uint_83 == 0;
                ctx.C = add_uint_83 < add_uint_81;
                ctx.V = (int)((add_uint_81 ^ add_uint_83) & (add_uint_82 ^ add_uint_83)) < 0;
                ctx.R0 = add_uint_83;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_6F3C, true);
                ctx.R14 = 0x0203_7EA3;
                Recomp.PushActiveCall(0x0203_7EA2);
                FUN_02036F3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_7EA2)) return;
                L_02037EA2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_7EA0, 1, true);
                // The zero-result branch and the path through FUN_02036F3C both end here, so they
                // also return 0.
                ctx.R4 = 0u;
                L_02037EA4: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203_7EA0, 3, true);
                // Epilogue: R0 takes R4, the 0x54-byte frame is released, and R4–R7 plus the saved
                // return address are reloaded from the five words pushed on entry.
                var add_uint_85 = ctx.R4;
                var add_uint_86 = 0u /* implicit {0, 0} */;
                var add_uint_87 = add_uint_85 + add_uint_86;
                ctx.N = (int)add_uint_87 < 0;
                ctx.Z = add_uint_87 == 0;
                ctx.C = add_uint_87 < add_uint_85;
                ctx.V = (int)((add_uint_85 ^ add_uint_87) & (add_uint_86 ^ add_uint_87)) < 0;
                ctx.R0 = add_uint_87;
                ctx.R13 = ctx.R13 + 0x54u;
                var uintif12_pointer_91 = ctx.R13;
                var uintif12_pointer_96 = uintif12_pointer_91;
                ctx.R4 = Memory.Read32(uintif12_pointer_96);
                ctx.R5 = Memory.Read32(uintif12_pointer_96 + 4);
                ctx.R6 = Memory.Read32(uintif12_pointer_96 + 8);
                ctx.R7 = Memory.Read32(uintif12_pointer_96 + 12);
                var final_uint_94 = Memory.Read32(uintif12_pointer_96 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uintif12_pointer_96, 5, false);
                // SP ends 0x14 above the saved-register block, back to its value on entry.
                ctx.R13 = (uintif12_pointer_91 + 0x14);
                Scheduler.Cycles += CPUTiming.JumpCycles(final_uint_94, (final_uint_94 & 1) != 0);
                // A popped address equal to the entry return address is a plain return. Otherwise,
                // addresses that match a label in this body re-enter it directly.
                if ((final_uint_94 & ~1u) != __EXITSP_32)
                {
                    switch (final_uint_94 & ~1u)
                    {
                        case 0x0203_7E3A:
                            goto L_02037E3A;
                        case 0x0203_7E8C:
                            goto L_02037E8C;
                        case 0x0203_7E9A:
                            goto L_02037E9A;
                        case 0x0203_7EA2:
                            goto L_02037EA2;
                        case 0x0203_7EA4:
                            goto L_02037EA4;
                        default:
                            // Unmatched addresses from 0x02037E06 through 0x02037EB3 raise
                            // JumpError. For example, 0x02037E50 gives 0x4A < 0xAE and throws,
                            // while 0x02037E04 wraps to a large unsigned value. Such addresses
                            // outside the range go to IndirectJump and then to TailJump with the
                            // current LR and the entry return address.
                            if ((final_uint_94 & ~1u) - 0x0203_7E06 < 0xAE)
                                throw Recomp.JumpError("FUN_02037E04", 0x0203_7EA8, final_uint_94);
                            var tail_call_temp_127 = ctx.R14;
                            Recomp.IndirectJump(ctx, final_uint_94);
                            Recomp.TailJump(ctx, tail_call_temp_127, __EXITSP_32);
                            break;
                    }
                }
                // The Thumb state bit (0x20) is taken from bit 0 of the popped return address, so
                // execution continues in the mode that address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((final_uint_94 & 1u) << 5), 0xFF);
            }
        }
    }
}
