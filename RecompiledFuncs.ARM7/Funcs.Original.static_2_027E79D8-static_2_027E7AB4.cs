/*
 * Two entry points of an ARM7 routine work on the register file in RecompContext, guest memory
 * through Memory and Loads, and the shared cycle counter in Scheduler. static_2_027E79D8 runs a
 * chain of compare-and-branch steps on fields reached from R8, R9 and the stack pointer R13, and
 * each early exit is a tail jump to another Funcs routine. Its calls are bracketed by
 * PushActiveCall/PopActiveCall with a return constant, and the pending-resume checks at entry let
 * a later resume jump straight to a label inside the body. Both methods end by filling the same
 * stack slots and tail-jumping to FUN_027E7CEC; static_2_027E7AB4 runs only that final block and
 * takes R10 from its caller.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            public static void static_2_027E79D8(RecompContext ctx) {
                Recomp.NoteEntry(41843160u);
                // The entry value of R14 is saved here with bit 0 cleared, because R14 is
                // overwritten before each call below; every TailJump exit passes this saved value.
                uint tmp257 = ctx.R14 & ~1u;
                // On a resume, the first constant that TakePendingResume accepts picks the label
                // where execution continues, so the entry compare and cycle accounting are
                // skipped.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(41843224u)) goto L0_027E79E8;
                    if (Recomp.TakePendingResume(41843292u)) goto L1_027E7A24;
                    if (Recomp.TakePendingResume(41843304u)) goto L2_027E7A34;
                    if (Recomp.TakePendingResume(41843328u)) goto L3_027E7A40;
                    if (Recomp.TakePendingResume(41843348u)) goto L4_027E7A4C;
                    if (Recomp.TakePendingResume(41843364u)) goto L5_027E7A4C;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 41843160u);
                // Pending scheduler events are serviced only here at entry, once the cycle counter
                // has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41843160u); }
                uint tmp001 = ctx.R7;
                uint tmp002 = 1u;
                uint tmp003 = tmp001 - tmp002;
                // These four flag lines model an ARM compare, R7 minus 1: N is the sign of the
                // result, Z is set when it is zero, C is set when no borrow occurs, and V is set
                // on signed overflow.
                ctx.N = (int)tmp003 < 0;
                ctx.Z = tmp003 == 0;
                ctx.C = tmp001 >= tmp002;
                ctx.V = (int)((tmp001 ^ tmp002) & (tmp001 ^ tmp003)) < 0;
                // When R7 equals 1, zero is stored to the halfwords at R8+98 and R8+100 and
                // control tail-jumps to FUN_027E7E58. The R5 load between these steps runs on both
                // paths.
                if (ctx.Z) ctx.R0 = 0u;
                if (ctx.Z) { 
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 98u, (ushort)ctx.R0);
                 }
                ctx.R5 = Loads.Word(41844324u);
                if (ctx.Z) { 
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 100u, (ushort)ctx.R0);
                 }
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    uint tmp056; tmp056 = ctx.R14;
                    Funcs.FUN_027E7E58(ctx);
                    Recomp.TailJump(ctx, tmp056, tmp257); return;
                }
                Scheduler.Cycles += 46;
                ctx.R0 = ctx.R8 + 1792u;
                // The halfword read here sits at R8+1990 (1792+198); it is compared with 1 below.
                ctx.R0 = Loads.Halfword(ctx.R0 + 198u);
                uint tmp075 = ctx.R0;
                uint tmp076 = 1u;
                uint tmp077 = tmp075 - tmp076;
                ctx.N = (int)tmp077 < 0;
                ctx.Z = tmp077 == 0;
                ctx.C = tmp075 >= tmp076;
                ctx.V = (int)((tmp075 ^ tmp076) & (tmp075 ^ tmp077)) < 0;
                // The load does not change the flags, so the following conditional still tests
                // whether that halfword equals 1.
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                // R6 is reloaded from stack slot 24 only when the halfword is not 1; otherwise R6
                // keeps the value it had on entry.
                if (!ctx.Z) { 
                    Scheduler.Cycles += 2;
                    ctx.R6 = Loads.Word(ctx.R13 + 24u);
                 }
                ctx.R7 = ctx.R0 + 2u;
                ctx.R0 = Loads.Word(ctx.R13 + 116u);
                // R6 is masked by stack slot 116 and passed in R0 to FUN_027E7E74, and R6 keeps
                // the masked value for the final block.
                ctx.R6 = ctx.R6 & ctx.R0;
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 22;
                // R14 and the active-call stack get the same return constant, and that constant
                // also appears in the entry resume checks, so a resume lands at L0 right after
                // this call.
                ctx.R14 = 41843224u;
                Recomp.PushActiveCall(41843224u);
                Funcs.FUN_027E7E74(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this return point,
                // the method returns at once and none of the later steps run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843224u)) return;
                L0_027E79E8:;
                Scheduler.Cycles += 36;
                ctx.R1 = Loads.Word(ctx.R13 + 36u);
                ctx.R1 = ctx.R1 + 12u;
                // The cycle cost of the multiply depends on the value in R0, the result of
                // FUN_027E7E74.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                uint tmp136 = ctx.R1*ctx.R0;ctx.R0 = tmp136;
                ctx.R0 = ctx.R0 + 41u;
                ctx.R1 = Loads.Halfword(ctx.R8 + 114u);
                // R0 becomes ((slot36 + 12) * R0 + 41) rounded down to a multiple of 32. For
                // example, with slot36 = 4 and R0 = 2: 16 * 2 = 32, plus 41 gives 73, and rounding
                // down gives 64.
                ctx.R0 = ctx.R0 & ~31u;
                uint tmp146 = ctx.R1;
                uint tmp147 = ctx.R0;
                uint tmp148 = tmp146 - tmp147;
                ctx.N = (int)tmp148 < 0;
                ctx.Z = tmp148 == 0;
                ctx.C = tmp146 >= tmp147;
                ctx.V = (int)((tmp146 ^ tmp147) & (tmp146 ^ tmp148)) < 0;
                // N equal to V means the halfword at R8+114 is signed-greater-or-equal to the
                // computed R0. With R0 = 64, a halfword of 64 tail-jumps to static_2_027E7D70,
                // while 63 falls through.
                if (ctx.N == ctx.V) { 
                    Scheduler.Cycles += 22;
                    uint tmp152; tmp152 = ctx.R14;
                    Funcs.static_2_027E7D70(ctx);
                    Recomp.TailJump(ctx, tmp152, tmp257); return;
                 }
                Scheduler.Cycles += 28;
                ctx.R9 = Loads.Word(ctx.R5 + 1360u);
                // The halfword at the start of the block that R9 points to selects the path: 9
                // sets R4 to 1, 10 sets R4 to 0, and any other value tail-jumps to
                // static_2_027E7D60.
                ctx.R0 = Loads.Halfword(ctx.R9);
                ctx.R7 = ctx.R9 + 760u;
                uint tmp159 = ctx.R0;
                uint tmp160 = 9u;
                uint tmp161 = tmp159 - tmp160;
                ctx.N = (int)tmp161 < 0;
                ctx.Z = tmp161 == 0;
                ctx.C = tmp159 >= tmp160;
                ctx.V = (int)((tmp159 ^ tmp160) & (tmp159 ^ tmp161)) < 0;
                if (ctx.Z) ctx.R4 = 1u;
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                } else { 
                    Scheduler.Cycles += 8;
                    uint tmp167 = ctx.R0;
                    uint tmp168 = 10u;
                    uint tmp169 = tmp167 - tmp168;
                    ctx.N = (int)tmp169 < 0;
                    ctx.Z = tmp169 == 0;
                    ctx.C = tmp167 >= tmp168;
                    ctx.V = (int)((tmp167 ^ tmp168) & (tmp167 ^ tmp169)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 22;
                        uint tmp172; tmp172 = ctx.R14;
                        Funcs.static_2_027E7D60(ctx);
                        Recomp.TailJump(ctx, tmp172, tmp257); return;
                    }
                     { 
                    Scheduler.Cycles += 4;
                    ctx.R4 = 0u;
                 }}
                L1_027E7A24:;
                Scheduler.Cycles += 12;
                // R0 is set to R9+1820 (796+1024) as the argument to FUN_037FCE60.
                ctx.R0 = ctx.R9 + 796u;
                ctx.R0 = ctx.R0 + 1024u;
                Scheduler.Cycles += 4;
                ctx.R14 = 41843304u;
                Recomp.PushActiveCall(41843304u);
                Funcs.FUN_037FCE60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843304u)) return;
                L2_027E7A34:;
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R9 + 1844u);
                uint tmp207 = ctx.R0;
                uint tmp208 = 0u;
                uint tmp209 = tmp207 - tmp208;
                ctx.N = (int)tmp209 < 0;
                ctx.Z = tmp209 == 0;
                ctx.C = tmp207 >= tmp208;
                ctx.V = (int)((tmp207 ^ tmp208) & (tmp207 ^ tmp209)) < 0;
                // A zero word at R9+1844 rebuilds the R9+1820 argument and tail-jumps to
                // FUN_027E7D5C; a nonzero word continues at L3.
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                } else { 
                    Scheduler.Cycles += 12;
                    ctx.R0 = ctx.R9 + 796u;
                    ctx.R0 = ctx.R0 + 1024u;
                    Scheduler.Cycles += 22;
                    uint tmp221; tmp221 = ctx.R14;
                    Funcs.FUN_027E7D5C(ctx);
                    Recomp.TailJump(ctx, tmp221, tmp257); return;
                }
                L3_027E7A40:;
                Scheduler.Cycles += 16;
                // R4 is 0 only on the value-10 path. That path stores 1 into stack slot 60 and
                // jumps past both calls to L5.
                uint tmp234 = ctx.R4;
                uint tmp235 = 0u;
                uint tmp236 = tmp234 - tmp235;
                ctx.N = (int)tmp236 < 0;
                ctx.Z = tmp236 == 0;
                ctx.C = tmp234 >= tmp235;
                ctx.V = (int)((tmp234 ^ tmp235) & (tmp234 ^ tmp236)) < 0;
                if (ctx.Z) ctx.R0 = 1u;
                if (ctx.Z) { 
                    Scheduler.Cycles += 14;
                    Memory.Write32(ctx.R13 + 60u, ctx.R0);
                 }
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L5_027E7A4C;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41843348u;
                Recomp.PushActiveCall(41843348u);
                // On the value-9 path, R0 still holds the nonzero word read from R9+1844 when
                // FUN_037FE584 is called.
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843348u)) return;
                L4_027E7A4C:;
                Scheduler.Cycles += 32;
                ctx.R1 = ctx.R9 + 256u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 130u);
                // Stack slot 60 gets the halfword at R9+386 (256+130), and the final block shifts
                // that value into slot 172.
                Memory.Write32(ctx.R13 + 60u, ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 41843364u;
                Recomp.PushActiveCall(41843364u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843364u)) return;
                L5_027E7A4C:;
                Scheduler.Cycles += 338;
                // The shift pair keeps the low 16 bits of R6, and the NOT then sets all upper 16
                // bits. For example, 0x00012345 becomes 0xFFFFDCBA, which is stored in slot 48.
                ctx.R0 = ctx.R6 << (int)16u;
                ctx.R0 = ~(ctx.R0 >> (int)16u);
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
                // R10 is reset to 0 here, so this path always reads the first 4-byte entry of the
                // table at R9+1788.
                ctx.R10 = 0u;
                ctx.R0 = Loads.Word(41844328u);
                ctx.R11 = ctx.R9 + 1536u;
                Memory.Write32(ctx.R13 + 56u, ctx.R0);
                ctx.R0 = ctx.R9 + 764u;
                ctx.R1 = ctx.R0 + 1024u;
                ctx.R0 = ctx.R10 << (int)2u;
                // R5 gets the halfword of entry R10 from the table at R9+1788 (764+1024), and R6
                // gets that entry's address.
                ctx.R5 = Loads.Halfword(ctx.R1 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                ctx.R6 = ctx.R1 + (ctx.R10 << (int)2u);
                Memory.Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 124u, ctx.R0);
                Memory.Write32(ctx.R13 + 128u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 60u);
                ctx.R0 = ctx.R0 << (int)16u;
                // Slot 172 receives slot 60 shifted into the upper halfword. For example, a
                // slot-60 value of 1 becomes 0x00010000.
                Memory.Write32(ctx.R13 + 172u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 132u, ctx.R0);
                Memory.Write32(ctx.R13 + 136u, ctx.R0);
                Memory.Write32(ctx.R13 + 176u, ctx.R0);
                Memory.Write32(ctx.R13 + 180u, ctx.R0);
                ctx.R0 = ctx.R9 + 256u;
                Memory.Write32(ctx.R13 + 184u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 188u, ctx.R0);
                Memory.Write32(ctx.R13 + 192u, ctx.R0);
                Memory.Write32(ctx.R13 + 196u, ctx.R0);
                Scheduler.Cycles += 22;
                uint tmp380; tmp380 = ctx.R14;
                // R0 through R11 and the stack slots written above are what FUN_027E7CEC receives;
                // control does not return to this method.
                Funcs.FUN_027E7CEC(ctx);
                Recomp.TailJump(ctx, tmp380, tmp257); return;
            }
            /// <summary>
            /// R9, R10 and stack slot 60 are read here without being set first, so the caller must
            /// prepare them. R10 selects the table entry at R9+1788 + R10*4; for example, R10 = 3
            /// gives offset 12.
            /// </summary>
            public static void static_2_027E7AB4(RecompContext ctx) {
                Recomp.NoteEntry(41843380u);
                uint tmp385 = ctx.R14 & ~1u;
                // This one entry block does the same stack-slot setup as the tail of
                // static_2_027E79D8, with the event check at entry, but without the slot-48 mask
                // or the R10 reset.
                Scheduler.Cycles += 308;
                Recomp.NoteBlock(ctx, 41843380u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41843380u); }
                ctx.R0 = Loads.Word(41844328u);
                ctx.R11 = ctx.R9 + 1536u;
                Memory.Write32(ctx.R13 + 56u, ctx.R0);
                ctx.R0 = ctx.R9 + 764u;
                ctx.R1 = ctx.R0 + 1024u;
                ctx.R0 = ctx.R10 << (int)2u;
                ctx.R5 = Loads.Halfword(ctx.R1 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                ctx.R6 = ctx.R1 + (ctx.R10 << (int)2u);
                Memory.Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 124u, ctx.R0);
                Memory.Write32(ctx.R13 + 128u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 60u);
                ctx.R0 = ctx.R0 << (int)16u;
                Memory.Write32(ctx.R13 + 172u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 132u, ctx.R0);
                Memory.Write32(ctx.R13 + 136u, ctx.R0);
                Memory.Write32(ctx.R13 + 176u, ctx.R0);
                Memory.Write32(ctx.R13 + 180u, ctx.R0);
                ctx.R0 = ctx.R9 + 256u;
                Memory.Write32(ctx.R13 + 184u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 188u, ctx.R0);
                Memory.Write32(ctx.R13 + 192u, ctx.R0);
                Memory.Write32(ctx.R13 + 196u, ctx.R0);
                Scheduler.Cycles += 22;
                uint tmp503; tmp503 = ctx.R14;
                Funcs.FUN_027E7CEC(ctx);
                // Like the other method, it leaves through TailJump, passing the R14 value saved
                // at entry with bit 0 cleared.
                Recomp.TailJump(ctx, tmp503, tmp385); return;
            }
        }
    }
}
