/*
 * Runs an ARM7 Thumb routine on the registers in ctx. It dispatches on R0 through a halfword jump
 * table, with a second byte table on R1 for one case, and returns a result in R0. On entry it
 * pushes R4 and the return address, and commands above 20 return 0 at once. Otherwise the chosen
 * case sets up R0 and R1, calls one or more other Funcs routines, then pops both words and leaves
 * through the popped address. Each block adds to Scheduler.Cycles, and block heads poll
 * Scheduler.NextEvent. The Recomp resume and unwinding calls let a run leave from inside a callee
 * and later re-enter this routine at a labelled address, so the label addresses, the resume list
 * and the dispatch switches have to agree.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_03801F04(RecompContext ctx) {
            // Taken before anything writes R14, this is the caller's return address with the Thumb
            // bit cleared. Every exit compares a popped or loaded target with it to choose between
            // returning and jumping elsewhere.
            uint r14Masked = ctx.R14 & 0xfffffffe;
            // Called before the resume check, so the entry is noted even when control jumps
            // straight to a mid-routine label.
            Recomp.NoteEntry(0x03801f04);
            // When a resume is pending, the prologue is skipped and control goes to the label
            // whose address TakePendingResume accepts. The listed addresses are call-return points
            // and dispatch targets, and if none is taken the routine starts normally.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03801f0c)) goto L_0;
                if (Recomp.TakePendingResume(0x03801f42)) goto L_1;
                if (Recomp.TakePendingResume(0x03801f48)) goto L_2;
                if (Recomp.TakePendingResume(0x03801f4a)) goto L_3;
                if (Recomp.TakePendingResume(0x03801f4e)) goto L_4;
                if (Recomp.TakePendingResume(0x03801f50)) goto L_5;
                if (Recomp.TakePendingResume(0x03801f56)) goto L_6;
                if (Recomp.TakePendingResume(0x03801f5a)) goto L_7;
                if (Recomp.TakePendingResume(0x03801f60)) goto L_8;
                if (Recomp.TakePendingResume(0x03801f64)) goto L_9;
                if (Recomp.TakePendingResume(0x03801f66)) goto L_10;
                if (Recomp.TakePendingResume(0x03801f6a)) goto L_11;
                if (Recomp.TakePendingResume(0x03801f6c)) goto L_12;
                if (Recomp.TakePendingResume(0x03801f6e)) goto L_13;
                if (Recomp.TakePendingResume(0x03801f72)) goto L_14;
                if (Recomp.TakePendingResume(0x03801f74)) goto L_15;
                if (Recomp.TakePendingResume(0x03801f78)) goto L_16;
                if (Recomp.TakePendingResume(0x03801f7c)) goto L_17;
                if (Recomp.TakePendingResume(0x03801f80)) goto L_18;
                if (Recomp.TakePendingResume(0x03801f84)) goto L_19;
                if (Recomp.TakePendingResume(0x03801f88)) goto L_20;
                if (Recomp.TakePendingResume(0x03801f8c)) goto L_21;
                if (Recomp.TakePendingResume(0x03801f90)) goto L_22;
                if (Recomp.TakePendingResume(0x03801f94)) goto L_23;
                if (Recomp.TakePendingResume(0x03801f9a)) goto L_24;
                if (Recomp.TakePendingResume(0x03801fa0)) goto L_25;
                if (Recomp.TakePendingResume(0x03801fba)) goto L_26;
                if (Recomp.TakePendingResume(0x03801fbe)) goto L_27;
                if (Recomp.TakePendingResume(0x03801fc2)) goto L_28;
                if (Recomp.TakePendingResume(0x03801fc4)) goto L_29;
                if (Recomp.TakePendingResume(0x03801fca)) goto L_30;
                if (Recomp.TakePendingResume(0x03801fd0)) goto L_31;
                if (Recomp.TakePendingResume(0x03801fd4)) goto L_32;
                if (Recomp.TakePendingResume(0x03801fd8)) goto L_33;
                if (Recomp.TakePendingResume(0x03801fda)) goto L_34;
                if (Recomp.TakePendingResume(0x03801fdc)) goto L_35;
                if (Recomp.TakePendingResume(0x03801fe0)) goto L_36;
                if (Recomp.TakePendingResume(0x03801fe2)) goto L_37;
                if (Recomp.TakePendingResume(0x03801fe6)) goto L_38;
                if (Recomp.TakePendingResume(0x03801fec)) goto L_39;
                if (Recomp.TakePendingResume(0x03801ff0)) goto L_40;
                if (Recomp.TakePendingResume(0x03801ff2)) goto L_41;
                if (Recomp.TakePendingResume(0x03801ff6)) goto L_42;
                if (Recomp.TakePendingResume(0x03801ffe)) goto L_43;
                if (Recomp.TakePendingResume(0x03802004)) goto L_44;
                if (Recomp.TakePendingResume(0x0380200a)) goto L_45;
                if (Recomp.TakePendingResume(0x0380200c)) goto L_46;
                if (Recomp.TakePendingResume(0x03802012)) goto L_47;
                if (Recomp.TakePendingResume(0x03802014)) goto L_48;
                if (Recomp.TakePendingResume(0x0380201a)) goto L_49;
                if (Recomp.TakePendingResume(0x03802022)) goto L_50;
                if (Recomp.TakePendingResume(0x03802024)) goto L_51;
                if (Recomp.TakePendingResume(0x0380202c)) goto L_52;
                if (Recomp.TakePendingResume(0x03802030)) goto L_53;
            }
            // The entry block's cost is charged first, and once the count reaches NextEvent,
            // events are handled before the stack push.
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x03801f04);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801f04);
            uint sp = ctx.R13;
            // Pushes R4 and then R14 as a descending pair, with R4 at the lower address. L_51 pops
            // them in that order, so every path that reaches it must leave SP exactly 8 below its
            // entry value.
            uint _t0 = sp - 8;
            Memory.Write32(_t0, ctx.R4);
            Memory.Write32(_t0 + 0x4, ctx.R14);
            // The two stores are charged as one sequential burst, and the amount CPUTiming returns
            // is taken back from the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 2);
            ctx.R13 = sp - 8;
            // Unsigned compare of R0 with 20. Carry set with zero clear means R0 > 20, which goes
            // to L_50 and returns 0; R0 from 0 to 20 reaches the table. For R0 = 21, 21 - 20 = 1,
            // so C is set, Z is clear and the command is rejected.
            uint cpu_work_u13 = ctx.R0;
            uint cpu_val_u12 = 20;
            uint val_u21 = cpu_work_u13 - cpu_val_u12;
            ctx.Z = val_u21 == 0;
            ctx.C = cpu_work_u13 >= cpu_val_u12;
            ctx.V = (((cpu_work_u13 ^ cpu_val_u12) & (cpu_work_u13 ^ val_u21)) & 0x80000000) != 0;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto L_50;
            }
        // Table dispatch: R0 is doubled to index halfword entries, and the entry is read at R0*2 +
        // 0x3801f12 + 6. It is sign-extended from 16 bits and added to 0x3801f1a. For R0 = 3 the
        // entry is read at 0x3801f1e, and an entry of 0x28 would land at 0x03801f42, which is L_1.
        L_0:
            Scheduler.Cycles += 14;
            uint cpu_work_u34 = ctx.R0;
            uint cpu_val_u33 = ctx.R0;
            uint val_u35 = cpu_work_u34 + cpu_val_u33;
            ctx.V = (((cpu_work_u34 ^ val_u35) & (cpu_val_u33 ^ val_u35)) & 0x80000000) != 0;
            ctx.R0 = val_u35;
            ctx.R0 = ctx.R0 + 0x3801f12;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6);
            // Shifting left 16 and then arithmetically right 16 sign-extends the halfword, so an
            // entry above 0x7FFF acts as a negative offset from 0x3801f1a.
            ctx.R0 = ctx.R0 << 16;
            uint val_u37 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)val_u37 < 0;
            ctx.Z = val_u37 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = val_u37;
            uint val_u38 = 0x3801f1a + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_u38, true);
            // Bit 0 of the target is ignored when matching. A target that is not one of these
            // labels throws SwitchError naming the table-read site 0x03801f16.
            switch (val_u38 & 0xfffffffe) {
                case 0x03801f42:
                    goto L_1;
                case 0x03801f50:
                    goto L_5;
                case 0x03801f5a:
                    goto L_7;
                case 0x03801f64:
                    goto L_9;
                case 0x03801f6c:
                    goto L_12;
                case 0x03801f74:
                    goto L_15;
                case 0x03801f78:
                    goto L_16;
                case 0x03801f7c:
                    goto L_17;
                case 0x03801f80:
                    goto L_18;
                case 0x03801f84:
                    goto L_19;
                case 0x03801f88:
                    goto L_20;
                case 0x03801f8c:
                    goto L_21;
                case 0x03801fa0:
                    goto L_25;
                case 0x03801ff6:
                    goto L_42;
                case 0x03801ffe:
                    goto L_43;
                case 0x03802004:
                    goto L_44;
                case 0x0380200c:
                    goto L_46;
                case 0x03802014:
                    goto L_48;
                case 0x03802022:
                    goto L_50;
                default:
                    throw Recomp.SwitchError("FUN_03801F04", 0x03801f16, val_u38);
            }
        // L_1, L_5 and L_7 have the same shape. The value 1, 3 or 2 goes to FUN_03802320 in R0, is
        // loaded again because that call may change R0, and is passed to FUN_03802038 at L_3. The
        // routine then returns 0.
        L_1:
            Scheduler.Cycles += 6;
            uint cpu_val_u47 = 1;
            ctx.N = (int)cpu_val_u47 < 0;
            ctx.Z = cpu_val_u47 == 0;
            ctx.R0 = cpu_val_u47;
            Scheduler.Cycles += 4;
            // The return address is the address after the call with bit 0 set, marking Thumb
            // state; it is the value the callee is given in R14 to come back here.
            ctx.R14 = 0x3801f49;
            // The call is bracketed by Push/PopActiveCall with its return site. If the callee
            // leaves the runtime unwinding, TryResumeAt decides whether this routine goes on at
            // the next label or returns at once, which passes the unwind up to its own caller.
            Recomp.PushActiveCall(0x03801f48);
            Funcs.FUN_03802320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f48)) return;
        L_2:
            Scheduler.Cycles += 2;
            uint cpu_val_u49 = 1;
            ctx.N = (int)cpu_val_u49 < 0;
            ctx.Z = cpu_val_u49 == 0;
            ctx.R0 = cpu_val_u49;
        // Shared tail for L_1, L_5 and L_7: a block boundary with an event check, then
        // FUN_03802038 with the value already in R0.
        L_3:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03801f4a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801f4a);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f4f;
            Recomp.PushActiveCall(0x03801f4e);
            Funcs.FUN_03802038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f4e)) return;
        // The callee's R0 is thrown away here, because L_50 sets the result to 0.
        L_4:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_50;
        L_5:
            Scheduler.Cycles += 6;
            uint cpu_val_u53 = 3;
            ctx.N = (int)cpu_val_u53 < 0;
            ctx.Z = cpu_val_u53 == 0;
            ctx.R0 = cpu_val_u53;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f57;
            Recomp.PushActiveCall(0x03801f56);
            Funcs.FUN_03802320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f56)) return;
        L_6:
            Scheduler.Cycles += 4;
            uint cpu_val_u55 = 3;
            ctx.N = (int)cpu_val_u55 < 0;
            ctx.Z = cpu_val_u55 == 0;
            ctx.R0 = cpu_val_u55;
            Scheduler.Cycles += 4;
            // Re-enters the shared call at L_3, so the event check and the call happen in one
            // place.
            goto L_3;
        L_7:
            Scheduler.Cycles += 6;
            uint cpu_val_u59 = 2;
            ctx.N = (int)cpu_val_u59 < 0;
            ctx.Z = cpu_val_u59 == 0;
            ctx.R0 = cpu_val_u59;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f61;
            Recomp.PushActiveCall(0x03801f60);
            Funcs.FUN_03802320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f60)) return;
        L_8:
            Scheduler.Cycles += 4;
            uint cpu_val_u61 = 2;
            ctx.N = (int)cpu_val_u61 < 0;
            ctx.Z = cpu_val_u61 == 0;
            ctx.R0 = cpu_val_u61;
            Scheduler.Cycles += 4;
            goto L_3;
        // L_9, L_15, L_17 and L_19 load 4, 8, 12 or 1 and join L_10, which calls FUN_03801EC8.
        // L_12, L_16, L_18 and L_20 load the same values and join L_13, which calls FUN_03801EE4.
        // Both tails ignore the callee's result and return 0.
        L_9:
            Scheduler.Cycles += 2;
            uint cpu_val_u65 = 4;
            ctx.N = (int)cpu_val_u65 < 0;
            ctx.Z = cpu_val_u65 == 0;
            ctx.R0 = cpu_val_u65;
        // Reached by fall-through from L_9 and by jumps from L_15, L_17 and L_19, so the event
        // check here covers all four cases.
        L_10:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03801f66);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801f66);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f6b;
            Recomp.PushActiveCall(0x03801f6a);
            Funcs.FUN_03801EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f6a)) return;
        L_11:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_50;
        L_12:
            Scheduler.Cycles += 2;
            uint cpu_val_u69 = 4;
            ctx.N = (int)cpu_val_u69 < 0;
            ctx.Z = cpu_val_u69 == 0;
            ctx.R0 = cpu_val_u69;
        // Shared call site for L_12, L_16, L_18 and L_20, checked for events like L_10.
        L_13:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03801f6e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801f6e);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f73;
            Recomp.PushActiveCall(0x03801f72);
            Funcs.FUN_03801EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f72)) return;
        L_14:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_50;
        L_15:
            Scheduler.Cycles += 4;
            uint cpu_val_u73 = 8;
            ctx.N = (int)cpu_val_u73 < 0;
            ctx.Z = cpu_val_u73 == 0;
            ctx.R0 = cpu_val_u73;
            Scheduler.Cycles += 4;
            goto L_10;
        L_16:
            Scheduler.Cycles += 4;
            uint cpu_val_u75 = 8;
            ctx.N = (int)cpu_val_u75 < 0;
            ctx.Z = cpu_val_u75 == 0;
            ctx.R0 = cpu_val_u75;
            Scheduler.Cycles += 4;
            goto L_13;
        L_17:
            Scheduler.Cycles += 4;
            uint cpu_val_u77 = 12;
            ctx.N = (int)cpu_val_u77 < 0;
            ctx.Z = cpu_val_u77 == 0;
            ctx.R0 = cpu_val_u77;
            Scheduler.Cycles += 4;
            goto L_10;
        L_18:
            Scheduler.Cycles += 4;
            uint cpu_val_u79 = 12;
            ctx.N = (int)cpu_val_u79 < 0;
            ctx.Z = cpu_val_u79 == 0;
            ctx.R0 = cpu_val_u79;
            Scheduler.Cycles += 4;
            goto L_13;
        L_19:
            Scheduler.Cycles += 4;
            uint cpu_val_u81 = 1;
            ctx.N = (int)cpu_val_u81 < 0;
            ctx.Z = cpu_val_u81 == 0;
            ctx.R0 = cpu_val_u81;
            Scheduler.Cycles += 4;
            goto L_10;
        L_20:
            Scheduler.Cycles += 4;
            uint cpu_val_u83 = 1;
            ctx.N = (int)cpu_val_u83 < 0;
            ctx.Z = cpu_val_u83 == 0;
            ctx.R0 = cpu_val_u83;
            Scheduler.Cycles += 4;
            goto L_13;
        // Calls FUN_037FEDF4 and then FUN_037FE740, with R0 still holding the signed table offset
        // and R1 as the caller passed it. It then calls FUN_03801EC8 with R0 = 64 and leaves
        // through L_52 rather than the normal pop.
        L_21:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f91;
            Recomp.PushActiveCall(0x03801f90);
            Funcs.FUN_037FEDF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f90)) return;
        L_22:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f95;
            Recomp.PushActiveCall(0x03801f94);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f94)) return;
        L_23:
            Scheduler.Cycles += 6;
            uint cpu_val_u95 = 64;
            ctx.N = (int)cpu_val_u95 < 0;
            ctx.Z = cpu_val_u95 == 0;
            ctx.R0 = cpu_val_u95;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f9b;
            Recomp.PushActiveCall(0x03801f9a);
            Funcs.FUN_03801EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801f9a)) return;
        // R14 is set to the address after this site, with bit 0 set, before the jump. The target
        // reached through the word loaded at L_53 therefore receives 0x3801f9f as its return
        // address, while the pushed R4 and return address are still on the stack.
        L_24:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801f9f;
            goto L_52;
        // Second-level dispatch on R1. R1 > 8 unsigned returns 2 through L_41; otherwise a byte
        // entry read at R1 + 0x3801faa + 6 is added to 0x3801fb2. For R1 = 0 the entry is read at
        // 0x3801fb0, and an entry of 8 would land at 0x03801fba, which is L_26.
        L_25:
            Scheduler.Cycles += 4;
            uint cpu_work_u101 = ctx.R1;
            uint cpu_val_u100 = 8;
            uint val_u102 = cpu_work_u101 - cpu_val_u100;
            ctx.Z = val_u102 == 0;
            ctx.C = cpu_work_u101 >= cpu_val_u100;
            ctx.V = (((cpu_work_u101 ^ cpu_val_u100) & (cpu_work_u101 ^ val_u102)) & 0x80000000) != 0;
            // Carry set with zero clear is unsigned greater-than. R1 = 9 gives 1 with C set and
            // returns 2. R1 = 8 gives Z set and falls through to the table.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 4;
                goto L_41;
            }
            Scheduler.Cycles += 14;
            uint cpu_work_u105 = ctx.R1;
            uint cpu_val_u104 = 0;
            uint val_u106 = cpu_work_u105 + cpu_val_u104;
            ctx.V = (((cpu_work_u105 ^ val_u106) & (cpu_val_u104 ^ val_u106)) & 0x80000000) != 0;
            ctx.R0 = val_u106;
            ctx.R0 = ctx.R0 + 0x3801faa;
            // Entries here are read with Read8, unlike the halfword table at L_0, and the same
            // 16-bit sign extension follows.
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            uint val_u108 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)val_u108 < 0;
            ctx.Z = val_u108 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = val_u108;
            uint val_u109 = 0x3801fb2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_u109, true);
            // A target outside these labels throws SwitchError naming the byte-table site
            // 0x03801fae.
            switch (val_u109 & 0xfffffffe) {
                case 0x03801fba:
                    goto L_26;
                case 0x03801fca:
                    goto L_30;
                case 0x03801fd4:
                    goto L_32;
                case 0x03801fd8:
                    goto L_33;
                case 0x03801fda:
                    goto L_34;
                case 0x03801fe6:
                    goto L_38;
                case 0x03801fec:
                    goto L_39;
                case 0x03801ff2:
                    goto L_41;
                default:
                    throw Recomp.SwitchError("FUN_03801F04", 0x03801fae, val_u109);
            }
        // L_26 (mask 1) and L_38 (mask 3) keep the mask in R4 across the call to FUN_03801E68 and
        // pass the same value in R0. The result is then ANDed with R4, so a result of 7 with R4 =
        // 3 returns 3.
        L_26:
            Scheduler.Cycles += 4;
            ctx.R4 = 1;
            uint cpu_val_u114 = 1;
            ctx.N = (int)cpu_val_u114 < 0;
            ctx.Z = cpu_val_u114 == 0;
            ctx.R0 = cpu_val_u114;
        L_27:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03801fbe);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801fbe);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801fc3;
            Recomp.PushActiveCall(0x03801fc2);
            Funcs.FUN_03801E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801fc2)) return;
        L_28:
            Scheduler.Cycles += 2;
            ctx.R0 = ctx.R0 & ctx.R4;
        // Common result path. It keeps the low 16 bits of R0, so 0x12345678 becomes 0x5678, and
        // returns through L_51, skipping L_50 so the value is not replaced by 0.
        L_29:
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x03801fc4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801fc4);
            ctx.R0 = ctx.R0 << 16;
            uint cpu_work_u113 = ctx.R0 >> 16;
            ctx.N = (int)cpu_work_u113 < 0;
            ctx.Z = cpu_work_u113 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = cpu_work_u113;
            Scheduler.Cycles += 4;
            goto L_51;
        // Calls FUN_03801E68 with 0 and keeps only bits 2 and 3 of its result, by using R1 = 12 at
        // L_37; a result of 0xF gives 0xC.
        L_30:
            Scheduler.Cycles += 6;
            uint cpu_val_u117 = 0;
            ctx.N = (int)cpu_val_u117 < 0;
            ctx.Z = cpu_val_u117 == 0;
            ctx.R0 = cpu_val_u117;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801fd1;
            Recomp.PushActiveCall(0x03801fd0);
            Funcs.FUN_03801E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801fd0)) return;
        L_31:
            Scheduler.Cycles += 4;
            ctx.R1 = 12;
            Scheduler.Cycles += 4;
            goto L_37;
        // L_32 (R0 = 0) and L_34 (R0 = 2) call FUN_03801E68 at L_35, then keep only bit 0 of the
        // result through R1 = 1.
        L_32:
            Scheduler.Cycles += 4;
            uint cpu_val_u119 = 0;
            ctx.N = (int)cpu_val_u119 < 0;
            ctx.Z = cpu_val_u119 == 0;
            ctx.R0 = cpu_val_u119;
            Scheduler.Cycles += 4;
            goto L_35;
        // Returns 0 without making any call.
        L_33:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_50;
        L_34:
            Scheduler.Cycles += 2;
            uint cpu_val_u123 = 2;
            ctx.N = (int)cpu_val_u123 < 0;
            ctx.Z = cpu_val_u123 == 0;
            ctx.R0 = cpu_val_u123;
        L_35:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801fe1;
            Recomp.PushActiveCall(0x03801fe0);
            Funcs.FUN_03801E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801fe0)) return;
        L_36:
            Scheduler.Cycles += 2;
            ctx.R1 = 1;
        // Mask step shared by L_30 and L_35, using whatever mask was set in R1 just before.
        L_37:
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += 4;
            goto L_29;
        L_38:
            Scheduler.Cycles += 6;
            ctx.R4 = 3;
            uint cpu_val_u127 = 3;
            ctx.N = (int)cpu_val_u127 < 0;
            ctx.Z = cpu_val_u127 == 0;
            ctx.R0 = cpu_val_u127;
            Scheduler.Cycles += 4;
            goto L_27;
        // Calls static_1_03802334 with R0 holding the byte-table offset and R1 as passed, and
        // returns the low 16 bits of its result through L_29.
        L_39:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3801ff1;
            Recomp.PushActiveCall(0x03801ff0);
            Funcs.static_1_03802334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03801ff0)) return;
        L_40:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_29;
        // Returns 2 both for R1 > 8 and for the byte-table case that targets this label.
        L_41:
            Scheduler.Cycles += 4;
            uint cpu_val_u131 = 2;
            ctx.N = (int)cpu_val_u131 < 0;
            ctx.Z = cpu_val_u131 == 0;
            ctx.R0 = cpu_val_u131;
            Scheduler.Cycles += 4;
            goto L_51;
        // L_42 and L_43 keep bit 0, or bits 0 and 1, of R1 and set R0 to 2 or 3, then call
        // FUN_03801E0C through L_49. For R1 = 7, L_43 passes R0 = 3 and R1 = 3.
        L_42:
            Scheduler.Cycles += 8;
            ctx.R2 = 1;
            ctx.R0 = 2;
            ctx.R1 = ctx.R1 & ctx.R2;
            Scheduler.Cycles += 4;
            goto L_49;
        L_43:
            Scheduler.Cycles += 6;
            ctx.R0 = 3;
            ctx.R1 = ctx.R1 & ctx.R0;
            Scheduler.Cycles += 4;
            goto L_49;
        // Adding 0 copies R1 into R0 and sets the flags, so FUN_03802320 receives the caller's R1
        // as its argument. The routine then returns 0.
        L_44:
            Scheduler.Cycles += 6;
            uint cpu_work_u135 = ctx.R1;
            uint cpu_val_u134 = 0;
            uint val_u136 = cpu_work_u135 + cpu_val_u134;
            ctx.N = (int)val_u136 < 0;
            ctx.Z = val_u136 == 0;
            ctx.C = val_u136 < cpu_work_u135;
            ctx.V = (((cpu_work_u135 ^ val_u136) & (cpu_val_u134 ^ val_u136)) & 0x80000000) != 0;
            ctx.R0 = val_u136;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x380200b;
            Recomp.PushActiveCall(0x0380200a);
            Funcs.FUN_03802320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x0380200a)) return;
        L_45:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_50;
        // Passes R1 to FUN_03801E68 and returns its result as is, because L_51 skips the zeroing
        // at L_50.
        L_46:
            Scheduler.Cycles += 6;
            uint cpu_work_u141 = ctx.R1;
            uint cpu_val_u140 = 0;
            uint val_u142 = cpu_work_u141 + cpu_val_u140;
            ctx.N = (int)val_u142 < 0;
            ctx.Z = val_u142 == 0;
            ctx.C = val_u142 < cpu_work_u141;
            ctx.V = (((cpu_work_u141 ^ val_u142) & (cpu_val_u140 ^ val_u142)) & 0x80000000) != 0;
            ctx.R0 = val_u142;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3802013;
            Recomp.PushActiveCall(0x03802012);
            Funcs.FUN_03801E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03802012)) return;
        L_47:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_51;
        // Splits R1 into bytes: R0 gets bits 8-15, and L_49 leaves bits 0-7 in R1. For R1 =
        // 0x1234, R0 = 0x12 and R1 = 0x34. The sign bits from the arithmetic shift only reach bits
        // 24-31, which the 24-bit shifts clear.
        L_48:
            Scheduler.Cycles += 6;
            ctx.R0 = (uint)((int)ctx.R1 >> 8);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
        // Zero-extends the low byte of R1 before calling FUN_03801E0C, then falls into L_50 and
        // returns 0.
        L_49:
            Scheduler.Cycles += 8;
            ctx.R1 = ctx.R1 << 24;
            uint cpu_work_u147 = ctx.R1 >> 24;
            ctx.N = (int)cpu_work_u147 < 0;
            ctx.Z = cpu_work_u147 == 0;
            ctx.C = (ctx.R1 & 0x800000) != 0;
            ctx.R1 = cpu_work_u147;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3802023;
            Recomp.PushActiveCall(0x03802022);
            Funcs.FUN_03801E0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x03802022)) return;
        // Result 0, used for commands above 20, for the R1 case at L_33 and for every case whose
        // callee result is ignored.
        L_50:
            Scheduler.Cycles += 2;
            uint cpu_val_u153 = 0;
            ctx.N = (int)cpu_val_u153 < 0;
            ctx.Z = cpu_val_u153 == 0;
            ctx.R0 = cpu_val_u153;
        // Pops R4 and then the return address into R3, mirroring the entry push and restoring SP
        // to its entry value, then jumps through R3.
        L_51:
            Scheduler.Cycles += 10;
            uint sp_load_u154 = ctx.R13;
            uint sp_load_adr_u154 = sp_load_u154 + 0;
            ctx.R4 = Memory.Read32(sp_load_adr_u154);
            ctx.R13 = sp_load_u154 + 4;
            uint sp_load_u155 = ctx.R13;
            uint sp_load_adr_u155 = sp_load_u155 + 0;
            ctx.R3 = Memory.Read32(sp_load_adr_u155);
            ctx.R13 = sp_load_u155 + 4;
            uint val_u157 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_u157, (val_u157 & 1) != 0);
            // A popped address equal to the caller's return ends the routine. CPSR bit 5 is
            // rewritten from bit 0 of the popped return address before returning.
            if ((val_u157 & 0xfffffffe) == r14Masked) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_u157 & 1) << 5), 0xff);
                return;
            }
            // A popped target that is not the caller's address is matched against this routine's
            // labels, so a return address pointing back into the routine continues there.
            switch (val_u157 & 0xfffffffe) {
                case 0x03801f0c:
                    goto L_0;
                case 0x03801f42:
                    goto L_1;
                case 0x03801f4a:
                    goto L_3;
                case 0x03801f50:
                    goto L_5;
                case 0x03801f5a:
                    goto L_7;
                case 0x03801f64:
                    goto L_9;
                case 0x03801f66:
                    goto L_10;
                case 0x03801f6c:
                    goto L_12;
                case 0x03801f6e:
                    goto L_13;
                case 0x03801f74:
                    goto L_15;
                case 0x03801f78:
                    goto L_16;
                case 0x03801f7c:
                    goto L_17;
                case 0x03801f80:
                    goto L_18;
                case 0x03801f84:
                    goto L_19;
                case 0x03801f88:
                    goto L_20;
                case 0x03801f8c:
                    goto L_21;
                case 0x03801fa0:
                    goto L_25;
                case 0x03801fba:
                    goto L_26;
                case 0x03801fbe:
                    goto L_27;
                case 0x03801fc4:
                    goto L_29;
                case 0x03801fca:
                    goto L_30;
                case 0x03801fd4:
                    goto L_32;
                case 0x03801fd8:
                    goto L_33;
                case 0x03801fda:
                    goto L_34;
                case 0x03801fdc:
                    goto L_35;
                case 0x03801fe2:
                    goto L_37;
                case 0x03801fe6:
                    goto L_38;
                case 0x03801fec:
                    goto L_39;
                case 0x03801ff2:
                    goto L_41;
                case 0x03801ff6:
                    goto L_42;
                case 0x03801ffe:
                    goto L_43;
                case 0x03802004:
                    goto L_44;
                case 0x0380200c:
                    goto L_46;
                case 0x03802014:
                    goto L_48;
                case 0x0380201a:
                    goto L_49;
                case 0x03802022:
                    goto L_50;
                case 0x03802024:
                    goto L_51;
                case 0x0380202c:
                    goto L_52;
                case 0x03802030:
                    goto L_53;
                default:
                    // An unmatched target inside the routine's own range throws JumpError, and the
                    // unsigned subtraction makes addresses below 0x03801f06 wrap and fail the
                    // test. For 0x03802036 the difference is 0x130, so it throws; for 0x03802038
                    // it is 0x132, so the jump goes out through IndirectJump.
                    if ((val_u157 & 0xfffffffe) - 0x03801f06 < 0x132) throw Recomp.JumpError("FUN_03801F04", 0x03802028, val_u157);
                    // R14 is read before IndirectJump runs the target, and it is handed to
                    // TailJump together with r14Masked.
                    uint _t21 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_u157);
                    Recomp.TailJump(ctx, _t21, r14Masked);
                    // After the outside jump, CPSR bit 5 is set from bit 0 of the target, as on
                    // the direct return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_u157 & 1) << 5), 0xff);
                    return;
            }
        // L_52 and L_53 jump through the word loaded from 0x3802034. A target equal to the
        // caller's address returns, a label target jumps there, and the loop repeats only while
        // the word points at 0x3802030 itself.
        L_52:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
        L_53:
            uint _offset_39;
            do {
                Scheduler.Cycles += 4;
                _offset_39 = Loads.Word(0x3802034);
                // JumpCycles is passed false here, whereas the pop path passes bit 0 of the
                // target.
                Scheduler.Cycles += CPUTiming.JumpCycles(_offset_39, false);
                if ((_offset_39 & 0xfffffffe) == r14Masked) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_offset_39 & 1) << 5), 0xff);
                    return;
                }
                switch (_offset_39 & 0xfffffffe) {
                    case 0x3801f0c:
                        goto L_0;
                    case 0x3801f42:
                        goto L_1;
                    case 0x3801f4a:
                        goto L_3;
                    case 0x3801f50:
                        goto L_5;
                    case 0x3801f5a:
                        goto L_7;
                    case 0x3801f64:
                        goto L_9;
                    case 0x3801f66:
                        goto L_10;
                    case 0x3801f6c:
                        goto L_12;
                    case 0x3801f6e:
                        goto L_13;
                    case 0x3801f74:
                        goto L_15;
                    case 0x3801f78:
                        goto L_16;
                    case 0x3801f7c:
                        goto L_17;
                    case 0x3801f80:
                        goto L_18;
                    case 0x3801f84:
                        goto L_19;
                    case 0x3801f88:
                        goto L_20;
                    case 0x3801f8c:
                        goto L_21;
                    case 0x3801fa0:
                        goto L_25;
                    case 0x3801fba:
                        goto L_26;
                    case 0x3801fbe:
                        goto L_27;
                    case 0x3801fc4:
                        goto L_29;
                    case 0x3801fca:
                        goto L_30;
                    case 0x3801fd4:
                        goto L_32;
                    case 0x3801fd8:
                        goto L_33;
                    case 0x3801fda:
                        goto L_34;
                    case 0x3801fdc:
                        goto L_35;
                    case 0x3801fe2:
                        goto L_37;
                    case 0x3801fe6:
                        goto L_38;
                    case 0x3801fec:
                        goto L_39;
                    case 0x3801ff2:
                        goto L_41;
                    case 0x3801ff6:
                        goto L_42;
                    case 0x3801ffe:
                        goto L_43;
                    case 0x3802004:
                        goto L_44;
                    case 0x380200c:
                        goto L_46;
                    case 0x3802014:
                        goto L_48;
                    case 0x380201a:
                        goto L_49;
                    case 0x3802022:
                        goto L_50;
                    case 0x3802024:
                        goto L_51;
                    case 0x380202c:
                        goto L_52;
                    case 0x3802030:
                        continue;
                }
                break;
            } while (true);
            // Same range guard as the pop path, reporting site 0x3802030. A target outside the
            // routine goes through IndirectJump and TailJump, and CPSR bit 5 is then set from its
            // bit 0.
            if ((_offset_39 & 0xfffffffe) - 0x03801f06 < 0x132) throw Recomp.JumpError("FUN_03801F04", 0x3802030, _offset_39);
            uint _t22 = ctx.R14;
            Recomp.IndirectJump(ctx, _offset_39);
            Recomp.TailJump(ctx, _t22, r14Masked);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_offset_39 & 1) << 5), 0xff);
        }
    }
}
