/*
 * Five ARM Thumb routines run as static methods on the register and flag state in a RecompContext,
 * charging their timing to Scheduler.Cycles as they go. FUN_020B25B8 copies a two-word pair from
 * the address in R1 to the address in R0, and the others build on it. FUN_020B25C4 and
 * FUN_020B2614 store a fixed word at [R0] and fill or hand on the pair at R0+4, FUN_020B266C
 * copies one object's pair into another's, and FUN_020B25F4 passes an object's pair to helpers.
 * The four callers read the word stored at fixed address 35289072 and pass it to their callees as
 * R0. Each call is bracketed by PushActiveCall/PopActiveCall, and labels named after each call's
 * return address let a pending resume re-enter a method just after that call without redoing its
 * prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 020B25B8
        public static void FUN_020B25B8(RecompContext ctx) {
            // Copies the words at [R1] and [R1+4] to [R0] and [R0+4], then returns through LR.
            // Both loads finish before either store, so an overlapping source and destination
            // still copy the values as they were on entry. On return R2 holds the first word, R1
            // the second, and R0 is unchanged.
            Recomp.NoteEntry(0x020B25B8);
            // return_addr is LR with the Thumb bit cleared. It is where a normal return is
            // expected to land, and any other jump target is handled as a non-local jump below.
            var return_addr  = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B25A0, 4, true) + CPUTiming.FetchCycles(0x020B25C0, 1, true);
            Recomp.NoteBlock(ctx, 0x020B25B8);
            // Pending scheduler events are serviced at block entry once the cycle counter reaches
            // NextEvent, before any guest register or memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B25B8);
            // The load into R2 must come before R1 is overwritten by the second load, because R1
            // is the source pointer for both.
            ctx.R2 = (uint) (int) (Loads.Word(ctx.R1));
            ctx.R1 = (uint) (int) (Loads.Word( ( ctx.R1 + 0x4 )));
            Memory.Write32( ( ctx.R0 + 0x0 ), ctx.R2);
            Memory.Write32( ( ctx.R0 + 0x4 ), ctx.R1);
            uint jump_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, ( jump_target & 1 ) != 0);
            // A target other than return_addr means LR no longer matches the caller's return.
            // 34284986 is 0x020B25BA, so a target from just past this routine's entry up to
            // 0x020B25C1 is rejected with JumpError. Any other target runs through IndirectJump
            // and then TailJump with the saved LR.
            if ( ( ( jump_target & ~1 ) != return_addr ) ) {
                if ( ( ( jump_target & ~1 ) >= 34284986 ) && ( ( jump_target & ~1 ) < ( 34284986U + 8 ) ) ) throw Recomp.JumpError("FUN_020B25B8", 0x020B25C0, jump_target);
                var tmp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, jump_target);
                Recomp.TailJump(ctx, tmp_lr, return_addr);
            }
            // Bit 0 of the return target becomes CPSR bit 5, the T bit, as BX does. An odd address
            // such as 0x020B25D7 keeps Thumb state, and an even one selects ARM.
            ctx.WriteCPSR(( ctx.CPSR & ~0x20U ) | ( ctx.R14 & 1 ) << 5);
        }

        // 020B25C4
        public static void FUN_020B25C4(RecompContext ctx) {
            // Builds an object at R0. It stores a fixed word at [R0], copies the caller's R1 and
            // R2 into [R0+4] and [R0+8] through FUN_020B25B8, and passes R0+4 with the word at
            // 35289072 to FUN_020A43FC. It returns the object in R0.
            Recomp.NoteEntry(0x020B25C4);
            var return_addr  = ctx.R14 & ~1u;
            // On a pending resume the method jumps straight to the label after the matching call,
            // skipping the prologue. The code after each label relies on the stack frame, SP and
            // R4 already being as they were when that call was made.
            if ( Recomp.HasPendingResume ) {
              if (Recomp.TakePendingResume(0x020B25D6)) goto resume_020B25D6;
              if (Recomp.TakePendingResume(0x020B25E0)) goto resume_020B25E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B25C0, 9, true);
            Recomp.NoteBlock(ctx, 0x020B25C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B25C4);
            // PUSH {r0, r1, r2, r3}
            var entry_sp = ctx.R13;
            // All four argument registers are spilled below SP, so after the second push the
            // caller's R1 and R2 sit side by side at SP+12 and SP+16. That lets FUN_020B25B8 read
            // them as a pair.
            var arg_frame = ( entry_sp - 16 );
            Memory.Write32( ( arg_frame + 0x0 ), ctx.R0);
            Memory.Write32( ( arg_frame + 0x4 ), ctx.R1);
            Memory.Write32( ( arg_frame + 0x8 ), ctx.R2);
            Memory.Write32( ( arg_frame + 0xc ), ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(arg_frame, 4, true);
            ctx.R13 = ( ctx.R13 - 16 );
            // PUSH {r4, lr}
            var args_sp = ctx.R13;
            var save_frame = ( args_sp - 8 );
            Memory.Write32( ( save_frame + 0x0 ), ctx.R4);
            Memory.Write32( ( save_frame + 0x4 ), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_frame, 2, true);
            ctx.R13 = ( ctx.R13 - 8 );
            // R4 keeps the object pointer across both calls. The caller's R4 was saved in the
            // frame and is reloaded at exit.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285036);
            // 34648412 is written into the first word of the object, and FUN_020B2614 stores the
            // same value at the same offset.
            ctx.R0 = (uint) (int) (34648412);
            // SP+0 and SP+4 hold the saved R4 and LR and SP+8 holds the saved R0, so SP+12 is the
            // caller's R1 with R2 right after it.
            ctx.R1 = ( ctx.R13 + 12 );
            Memory.Write32(ctx.R4, ctx.R0);
            var base1 = ctx.R4;
            var imm1 = 4u;
            var sum1 = base1 + imm1;
            // The ADDS form sets all four flags. C is an unsigned carry, true only when the 32-bit
            // sum wraps, for example 0xFFFFFFFE + 4 = 2, which is below the base. V is set when
            // both operands share a sign that the result lacks.
            ctx.N = (int) sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < base1;
            ctx.V = (int) ( ( base1 ^ sum1 ) & ( imm1 ^ sum1 ) ) < 0;
            ctx.R0 = sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284984, true);
            // 34285015 is 0x020B25D7, the return point 0x020B25D6 with bit 0 set for Thumb state.
            // FUN_020B25B8 compares its final jump target against this value with the bit cleared.
            ctx.R14 = 34285015;
            Recomp.PushActiveCall(34285014);
            Funcs.FUN_020B25B8(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves the context unwinding, this method returns at once unless
            // TryResumeAt accepts this call site, in which case execution carries on at the next
            // label.
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285014)) return;
            resume_020B25D6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34284992, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285040);
            // R0 becomes the word stored at 35289072, not the address itself. The same load feeds
            // every FUN_020A43FC and FUN_020A4414 call in these routines.
            ctx.R0 = (uint) (int) (35289072);
            var base2 = ctx.R4;
            var imm2 = 4u;
            var sum2 = base2 + imm2;
            ctx.N = (int) sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < base2;
            ctx.V = (int) ( ( base2 ^ sum2 ) & ( imm2 ^ sum2 ) ) < 0;
            ctx.R1 = sum2;
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(34227196, true);
            ctx.R14 = 34285025;
            Recomp.PushActiveCall(34285024);
            Funcs.FUN_020A43FC(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285024)) return;
            resume_020B25E0: ;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34285024, 5, true);
            // Adding 0 copies R4 into R0 as the return value while updating flags. With an
            // immediate of 0, C and V always come out false.
            var base3 = ctx.R4;
            var imm3 = 0u;
            var sum3 = base3 + imm3;
            ctx.N = (int) sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < base3;
            ctx.V = (int) ( ( base3 ^ sum3 ) & ( imm3 ^ sum3 ) ) < 0;
            ctx.R0 = sum3;
            // The pops are split: R4 first, then the saved LR into R3. The 16-byte argument area
            // is then dropped without reloading, so R0 keeps the object pointer and R1 and R2 are
            // not restored.
            var pop_sp = ctx.R13;
            ctx.R4 = Memory.Read32(pop_sp);
            ctx.R13 = ( pop_sp + 4 );
            var pop_sp2 = ctx.R13;
            ctx.R3 = Memory.Read32(pop_sp2);
            ctx.R13 = ( pop_sp2 + 4 );
            ctx.R13 = ( ctx.R13 + 16 );
            var return_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_target, ( return_target & 1 ) != 0);
            // The routine returns through R3 rather than PC so it can drop the argument area
            // first. 34284998 is 0x020B25C6, so the JumpError window runs from just past the entry
            // to 0x020B25F3.
            if ( ( ( return_target & ~1 ) != return_addr ) ) {
                if ( ( ( return_target & ~1 ) >= 34284998 ) && ( ( return_target & ~1 ) < ( 34284998U + 46 ) ) ) throw Recomp.JumpError("FUN_020B25C4", 0x020B25E8, return_target);
                var tmp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, return_target);
                Recomp.TailJump(ctx, tmp_lr, return_addr);
            }
            ctx.WriteCPSR(( ctx.CPSR & ~0x20U ) | ( return_target & 1 ) << 5);
        }

        // 020B25F4
        // Notes: conditional execution
        public static void FUN_020B25F4(RecompContext ctx) {
            // Takes an object in R0 and hands its pair at R0+4 to FUN_020A4414 only when the word
            // at 35289072 is non-zero. It then always passes R0+4 to FUN_020A5B54. It does not put
            // the object back in R0, so R0 on return is whatever FUN_020A5B54 left.
            Recomp.NoteEntry(0x020B25F4);
            var return_addr  = ctx.R14 & ~1u;
            if ( Recomp.HasPendingResume ) {
              if (Recomp.TakePendingResume(0x020B2606)) goto resume_020B2606;
              if (Recomp.TakePendingResume(0x020B260C)) goto resume_020B260C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34285024, 6, true);
            Recomp.NoteBlock(ctx, 0x020B25F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B25F4);
            // PUSH {r4, lr}
            var entry_sp = ctx.R13;
            var save_frame = ( entry_sp - 8 );
            Memory.Write32( ( save_frame + 0x0 ), ctx.R4);
            Memory.Write32( ( save_frame + 0x4 ), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_frame, 2, true);
            ctx.R13 = ( ctx.R13 - 8 );
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285072);
            ctx.R0 = (uint) (int) (35289072);
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R0));
            var loaded = ctx.R0;
            // Only Z is set by the zero test. A zero word skips the FUN_020A4414 call and branches
            // straight to 0x020B2606 (34285062), the resume_020B2606 label.
            var zero = loaded == 0;
            ctx.Z = zero;
            if ( zero ) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34285062, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34285056, 3, true);
                var base1 = ctx.R4;
                var imm1 = 4u;
                var sum1 = base1 + imm1;
                ctx.N = (int) sum1 < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < base1;
                ctx.V = (int) ( ( base1 ^ sum1 ) & ( imm1 ^ sum1 ) ) < 0;
                // R0 still holds the loaded word, so FUN_020A4414 receives it first and the
                // object's pair address second.
                ctx.R1 = sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227220, true);
                ctx.R14 = 34285063;
                Recomp.PushActiveCall(34285062);
                Funcs.FUN_020A4414(ctx);
                Recomp.PopActiveCall();
                if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285062)) return;
            }
            // The taken and not-taken paths meet here, so FUN_020A5B54 is reached whether or not
            // the word was zero.
            resume_020B2606: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285056, 3, true);
            var base2 = ctx.R4;
            var imm2 = 4u;
            var sum2 = base2 + imm2;
            ctx.N = (int) sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < base2;
            ctx.V = (int) ( ( base2 ^ sum2 ) & ( imm2 ^ sum2 ) ) < 0;
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233172, true);
            ctx.R14 = 34285069;
            Recomp.PushActiveCall(34285068);
            Funcs.FUN_020A5B54(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285068)) return;
            resume_020B260C: ;
            // POP {r4, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285056, 1, true);
            var pop_sp = ctx.R13;
            ctx.R4 = Memory.Read32(pop_sp);
            // The saved LR is read straight into return_target, as POP {pc} does, and SP moves
            // past both words.
            var return_target = Memory.Read32( ( pop_sp + 4 ));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_sp, 2, false);
            ctx.R13 = ( pop_sp + 8 );
            Scheduler.Cycles += CPUTiming.JumpCycles(return_target, ( return_target & 1 ) != 0);
            if ( ( ( return_target & ~1 ) != return_addr ) ) {
                // A popped address of 0x020B2606 is the label inside this method, so control
                // continues there. Any other address from 0x020B25F6 up to 0x020B2613 (34285046
                // plus 30) raises JumpError.
                if ( ( ( return_target & ~1 ) == 34285062 ) ) goto resume_020B2606;
                if ( ( ( return_target & ~1 ) >= 34285046 ) && ( ( return_target & ~1 ) < ( 34285046U + 30 ) ) ) throw Recomp.JumpError("FUN_020B25F4", 0x020B260C, return_target);
                var tmp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, return_target); // POP {pc}
                Recomp.TailJump(ctx, tmp_lr, return_addr);
            }
            ctx.WriteCPSR(( ctx.CPSR & ~0x20U ) | ( return_target & 1 ) << 5);
        }

        // 020B2614
        public static void FUN_020B2614(RecompContext ctx) {
            // Takes an object in R0 and a source in R1, writes the fixed word into [R0], and
            // passes R0+4 to FUN_020A5B54. Only if [R1+4] equals 167772192 or 134217792 does it go
            // on. It then calls FUN_020A5B2C with the source's fields, FUN_020A515C with R1 =
            // 0xFFFFFFFF, FUN_020B27A8 with the object and 0xFFFFFFFF, and FUN_020A5368 with R1 =
            // 2. Otherwise it returns straight after the first call.
            Recomp.NoteEntry(0x020B2614);
            var return_addr  = ctx.R14 & ~1u;
            if ( Recomp.HasPendingResume ) {
              if (Recomp.TakePendingResume(0x020B2624)) goto resume_020B2624;
              if (Recomp.TakePendingResume(0x020B2632)) goto resume_020B2632;
              if (Recomp.TakePendingResume(0x020B263E)) goto resume_020B263E;
              if (Recomp.TakePendingResume(0x020B264A)) goto resume_020B264A;
              if (Recomp.TakePendingResume(0x020B2652)) goto resume_020B2652;
              if (Recomp.TakePendingResume(0x020B265A)) goto resume_020B265A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34285056, 6, true) + CPUTiming.FetchCycles(34285088, 2, true);
            Recomp.NoteBlock(ctx, 0x020B2614);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2614);
            // PUSH {r4, r5, r6, lr}
            // 020B2614 b570     push       { r4, r5, r6, lr }
            var entry_sp = ctx.R13;
            var save_frame = ( entry_sp - 16 );
            Memory.Write32( ( save_frame + 0x0 ), ctx.R4);
            Memory.Write32( ( save_frame + 0x4 ), ctx.R5);
            Memory.Write32( ( save_frame + 0x8 ), ctx.R6);
            Memory.Write32( ( save_frame + 0xc ), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_frame, 4, true);
            ctx.R13 = ( ctx.R13 - 16 );
            ctx.R5 = ctx.R0;                                                      // 020B2616 1c05     mov        r5,r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285148);
            ctx.R0 = (uint) (int) (34648412);
            // R0 and R1 are moved into R5 and R4, which the prologue saved, so the object and
            // source outlive the calls.
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R5, ctx.R0);
            var base1 = ctx.R5;
            var imm1 = 4u;
            var sum1 = base1 + imm1;
            ctx.N = (int) sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < base1;
            ctx.V = (int) ( ( base1 ^ sum1 ) & ( imm1 ^ sum1 ) ) < 0;
            ctx.R0 = sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233172, true);
            ctx.R14 = 34285093;
            Recomp.PushActiveCall(34285092);
            Funcs.FUN_020A5B54(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285092)) return;
            resume_020B2624: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285088, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 0x4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285152);
            ctx.R0 = 167772192;
            var difference = ctx.R1 - ctx.R0;
            var equal = difference == 0;
            ctx.Z = equal;
            // A value equal to 167772192 falls through to resume_020B2632. Otherwise a second
            // compare against 134217792 also falls through on a match, or jumps to the epilogue.
            // For example [R4+4] = 5 matches neither, skips every later call and leaves R0 =
            // 134217792 on return.
            if ( equal ) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34285106, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34285088, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34285156);
                ctx.R0 = 134217792;
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var diff = lhs - rhs;
                ctx.N = (int) diff < 0;
                ctx.Z = diff == 0;
                // The full SUBS flag set is computed, though only Z decides the branch. C is true
                // when no borrow occurs, that is when lhs >= rhs unsigned.
                ctx.C = ( lhs >= rhs );
                ctx.V = (int) ( ( lhs ^ rhs ) & ( lhs ^ diff ) ) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34285146, true);
                    goto resume_020B265A;
                }
            }
            resume_020B2632: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285088, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285160);
            // R6 keeps the address 35289072 for the rest of the routine, so R0 is reloaded from
            // [R6] before each callee that takes the word.
            ctx.R6 = 35289072;
            var base2 = ctx.R4;
            var imm2 = 4u;
            var sum2 = base2 + imm2;
            ctx.N = (int) sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < base2;
            ctx.V = (int) ( ( base2 ^ sum2 ) & ( imm2 ^ sum2 ) ) < 0;
            ctx.R3 = sum2;
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R6));
            // This acts as LDMIA R3!, {R1, R2}. It loads the source words at [R4+4] and [R4+8] and
            // leaves R3 at R4+12, so FUN_020A5B2C gets the loaded word, both fields and the
            // address after them.
            var block_addr = ctx.R3;
            ctx.R1 = Memory.Read32(block_addr);
            ctx.R2 = Memory.Read32( ( block_addr + 4 ));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(block_addr, 2, false);
            ctx.R3 = ( block_addr + 8 );
            Scheduler.Cycles += CPUTiming.JumpCycles(34233132, true);
            ctx.R14 = 34285119;
            Recomp.PushActiveCall(34285118);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285118)) return;
            resume_020B263E: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285088, 1, true) + CPUTiming.FetchCycles(34285120, 5, true);
            // MOV 0 followed by MVN gives 0xFFFFFFFF in R4. The source pointer is no longer
            // needed, so R4 is reused as a second argument.
            ctx.R4 = 0;
            ctx.R4 = ~ctx.R4;
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R6));
            var base3 = ctx.R4;
            var imm3 = 0u;
            // Adding 0 to 0xFFFFFFFF copies it to R1 with N set and Z, C and V clear.
            var sum3 = base3 + imm3;
            ctx.N = (int) sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < base3;
            ctx.V = (int) ( ( base3 ^ sum3 ) & ( imm3 ^ sum3 ) ) < 0;
            ctx.R1 = sum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230620, true);
            ctx.R14 = 34285131;
            Recomp.PushActiveCall(34285130);
            Funcs.FUN_020A515C(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285130)) return;
            resume_020B264A: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285120, 4, true);
            // FUN_020B27A8 gets the object from R5 in R0. R1 is taken from R4 again rather than
            // from the earlier R1.
            ctx.R0 = ctx.R5;
            var base4 = ctx.R4;
            var imm4 = 0u;
            var sum4 = base4 + imm4;
            ctx.N = (int) sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < base4;
            ctx.V = (int) ( ( base4 ^ sum4 ) & ( imm4 ^ sum4 ) ) < 0;
            ctx.R1 = sum4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285480, true);
            ctx.R14 = 34285139;
            Recomp.PushActiveCall(34285138);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285138)) return;
            resume_020B2652: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285120, 4, true);
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R6));
            // MOVS R1, #2 updates only N and Z. C and V keep the values from the last flag-setting
            // step.
            var mode = 2u;
            ctx.N = (int) mode < 0;
            ctx.Z = mode == 0;
            ctx.R1 = mode;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231144, true);
            ctx.R14 = 34285147;
            Recomp.PushActiveCall(34285146);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285146)) return;
            resume_020B265A: ;
            // POP {r4, r5, r6, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285120, 1, true);
            // The three saved registers are restored and the saved LR is read as the return
            // target, matching POP {r4, r5, r6, pc}.
            var pop_sp = ctx.R13;
            ctx.R4 = Memory.Read32(pop_sp);
            ctx.R5 = Memory.Read32( ( pop_sp + 4 ));
            ctx.R6 = Memory.Read32( ( pop_sp + 8 ));
            var return_target = Memory.Read32( ( pop_sp + 12 ));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_sp, 4, false);
            ctx.R13 = ( pop_sp + 16 );
            Scheduler.Cycles += CPUTiming.JumpCycles(return_target, ( return_target & 1 ) != 0);
            if ( ( ( return_target & ~1 ) != return_addr ) ) {
                // 0x020B2632 (34285106) and 0x020B265A (34285146) are labels in this method, so a
                // popped address equal to either continues there. Any other address from
                // 0x020B2616 to 0x020B266B (34285078 plus 86) raises JumpError.
                if ( ( ( return_target & ~1 ) == 34285106 ) ) goto resume_020B2632;
                if ( ( ( return_target & ~1 ) == 34285146 ) ) goto resume_020B265A;
                if ( ( ( return_target & ~1 ) >= 34285078 ) && ( ( return_target & ~1 ) < ( 34285078U + 86 ) ) ) throw Recomp.JumpError("FUN_020B2614", 0x020B265A, return_target);
                var tmp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, return_target); // POP {pc}
                Recomp.TailJump(ctx, tmp_lr, return_addr);
            }
            ctx.WriteCPSR(( ctx.CPSR & ~0x20U ) | ( return_target & 1 ) << 5);
        }

        // 020B266C
        public static void FUN_020B266C(RecompContext ctx) {
            // Takes a destination in R0 and a source in R1. It passes the source's pair at R1+4 to
            // FUN_020A43FC and the destination's pair at R0+4 to FUN_020A4414, each with the word
            // at 35289072. It then copies the source pair into the destination with FUN_020B25B8
            // and returns the destination in R0. The source call comes first, so when R0 and R1
            // are the same object FUN_020A43FC sees the pair before FUN_020A4414.
            Recomp.NoteEntry(0x020B266C);
            var return_addr  = ctx.R14 & ~1u;
            if ( Recomp.HasPendingResume ) {
              if (Recomp.TakePendingResume(0x020B267C)) goto resume_020B267C;
              if (Recomp.TakePendingResume(0x020B2684)) goto resume_020B2684;
              if (Recomp.TakePendingResume(0x020B268C)) goto resume_020B268C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34285152, 8, true);
            Recomp.NoteBlock(ctx, 0x020B266C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B266C);
            // PUSH {r4, r5, r6, lr}
            // 020B266C b570     push       { r4, r5, r6, lr }
            var entry_sp = ctx.R13;
            var save_frame = ( entry_sp - 16 );
            Memory.Write32( ( save_frame + 0x0 ), ctx.R4);
            Memory.Write32( ( save_frame + 0x4 ), ctx.R5);
            Memory.Write32( ( save_frame + 0x8 ), ctx.R6);
            Memory.Write32( ( save_frame + 0xc ), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_frame, 4, true);
            ctx.R13 = ( ctx.R13 - 16 );
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285200);
            // The address stays in R6 so both helper calls reload the current word from it.
            ctx.R6 = (uint) (int) (35289072);
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R6));
            var base1 = ctx.R4;
            var imm1 = 4u;
            var sum1 = base1 + imm1;
            ctx.N = (int) sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < base1;
            ctx.V = (int) ( ( base1 ^ sum1 ) & ( imm1 ^ sum1 ) ) < 0;
            ctx.R1 = sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227196, true);
            ctx.R14 = 34285181;
            Recomp.PushActiveCall(34285180);
            Funcs.FUN_020A43FC(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285180)) return;
            resume_020B267C: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285152, 2, true) + CPUTiming.FetchCycles(34285184, 2, true);
            ctx.R0 = (uint) (int) (Loads.Word(ctx.R6));
            var base2 = ctx.R5;
            var imm2 = 4u;
            var sum2 = base2 + imm2;
            ctx.N = (int) sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < base2;
            ctx.V = (int) ( ( base2 ^ sum2 ) & ( imm2 ^ sum2 ) ) < 0;
            ctx.R1 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227220, true);
            ctx.R14 = 34285189;
            Recomp.PushActiveCall(34285188);
            Funcs.FUN_020A4414(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285188)) return;
            resume_020B2684: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285184, 4, true);
            // The destination pair goes in R0 and the source pair in R1, the order FUN_020B25B8
            // expects. With R5 = 0x1000 and R4 = 0x2000 it copies [0x2004] and [0x2008] to
            // [0x1004] and [0x1008].
            ctx.R0 = ctx.R5 + 0x4;
            var base3 = ctx.R4;
            var imm3 = 4u;
            var sum3 = base3 + imm3;
            ctx.N = (int) sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < base3;
            ctx.V = (int) ( ( base3 ^ sum3 ) & ( imm3 ^ sum3 ) ) < 0;
            ctx.R1 = sum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284984, true);
            ctx.R14 = 34285197;
            Recomp.PushActiveCall(34285196);
            Funcs.FUN_020B25B8(ctx);
            Recomp.PopActiveCall();
            if ( Recomp.IsUnwinding && !Recomp.TryResumeAt(34285196)) return;
            resume_020B268C: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285184, 2, true);
            // Adding 0 copies the destination into R0 as the return value, with C and V cleared.
            var base4 = ctx.R5;
            var imm4 = 0u;
            var sum4 = base4 + imm4;
            ctx.N = (int) sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < base4;
            ctx.V = (int) ( ( base4 ^ sum4 ) & ( imm4 ^ sum4 ) ) < 0;
            ctx.R0 = sum4;
            // POP {r4, r5, r6, pc}
            var pop_sp = ctx.R13;
            ctx.R4 = Memory.Read32(pop_sp);
            ctx.R5 = Memory.Read32( ( pop_sp + 4 ));
            ctx.R6 = Memory.Read32( ( pop_sp + 8 ));
            var return_target = Memory.Read32( ( pop_sp + 12 ));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_sp, 4, false);
            ctx.R13 = ( pop_sp + 16 );
            Scheduler.Cycles += CPUTiming.JumpCycles(return_target, ( return_target & 1 ) != 0);
            if ( ( ( return_target & ~1 ) != return_addr ) ) {
                // 34285166 is 0x020B266E, so the JumpError window covers 0x020B266E up to
                // 0x020B2693, inside this routine's body.
                if ( ( ( return_target & ~1 ) >= 34285166 ) && ( ( return_target & ~1 ) < ( 34285166U + 38 ) ) ) throw Recomp.JumpError("FUN_020B266C", 0x020B268E, return_target);
                var tmp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, return_target); // POP {pc}
                Recomp.TailJump(ctx, tmp_lr, return_addr);
            }
            ctx.WriteCPSR(( ctx.CPSR & ~0x20U ) | ( return_target & 1 ) << 5);
        }
    }
}
