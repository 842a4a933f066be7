/*
 * Obtains objects through FUN_02026998 with a negative size and FUN_02026E04, stores them in
 * global words and returns 0, 1 or 2 in R0 from the signed argument in R0. A 152-byte object goes
 * to offset 44 of one global. Results built on a 132-byte object, on a 264-byte block of two
 * 132-byte elements and, for a nonnegative argument, on a 308- or 156-byte object go to offsets
 * 68, 76 and 72 of another. It also calls entries of each object's function table and adjusts
 * fields of both elements. Each call is followed by an unwinding check that lets a suspended call
 * stack re-enter at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Builds and sets up several objects, registers them in shared globals, and returns 1,
            /// 2 or 0 in R0 depending on the argument in R0. R4–R7 and the return address are saved
            /// on entry and restored at the end, so those registers keep their values across the
            /// many calls made here.
            /// </summary>
            public static void FUN_0206809C(RecompContext ctx)
            {
                // target is declared at method scope because it carries each indirect call's
                // address and, at the end, the popped return address, whose low bit then sets the
                // Thumb state bit in CPSR.
                uint target;
                // The value passed here is also given to NoteBlock and HandleEvents for the first
                // block, and the range tested before JumpError at the end starts two above it.
                Recomp.NoteEntry(33980572u);
                // The Thumb bit is cleared so the comparison at the end against the popped return
                // address ignores instruction-set mode.
                uint ret = ctx.R14 & ~(1u);
            // A resumed call stack re-enters here and skips straight to the label after the
            // suspended call or branch. Each address tested must match a
            // PushActiveCall/TryResumeAt site or a branch target in this body, or the resume is
            // lost.
            if (Recomp.HasPendingResume)
            {
                // Each test pairs a call site address with the label placed right after that call,
                // or a branch target with its label. For example, 33980584 is the site pushed
                // around FUN_02060100 and leads to the code that follows its return.
                if (Recomp.TakePendingResume(33980584u)) goto L_02068068_RETURN;
                if (Recomp.TakePendingResume(33980592u)) goto L_02068070_RETURN;
                if (Recomp.TakePendingResume(33980598u)) goto L_02068076_RETURN;
                if (Recomp.TakePendingResume(33980612u)) goto L_02068084_RETURN;
                if (Recomp.TakePendingResume(33980672u)) goto L_020680C0_RETURN;
                if (Recomp.TakePendingResume(33980680u)) goto L_020680C8_RETURN;
                if (Recomp.TakePendingResume(33980688u)) goto L_020680D0_RETURN;
                // 33980874 is not a call site but the branch target taken when the first object is
                // zero, so a resume can land on the join where the global at 35242232 is written.
                if (Recomp.TakePendingResume(33980874u)) goto L_0206817A_RETURN;
                if (Recomp.TakePendingResume(33980886u)) goto L_02068186_RETURN;
                if (Recomp.TakePendingResume(33980892u)) goto L_0206818C_RETURN;
                if (Recomp.TakePendingResume(33980910u)) goto L_0206819E_RETURN;
                if (Recomp.TakePendingResume(33980912u)) goto L_020681A0_RETURN;
                if (Recomp.TakePendingResume(33980948u)) goto L_020681C4_RETURN;
                if (Recomp.TakePendingResume(33980964u)) goto L_020681D4_RETURN;
                if (Recomp.TakePendingResume(33980972u)) goto L_020681DC_RETURN;
                if (Recomp.TakePendingResume(33980988u)) goto L_020681EC_RETURN;
                if (Recomp.TakePendingResume(33980994u)) goto L_020681F2_RETURN;
                if (Recomp.TakePendingResume(33981002u)) goto L_020681FA_RETURN;
                if (Recomp.TakePendingResume(33981008u)) goto L_02068200_RETURN;
                if (Recomp.TakePendingResume(33981018u)) goto L_0206820A_RETURN;
                if (Recomp.TakePendingResume(33981042u)) goto L_02068222_RETURN;
                if (Recomp.TakePendingResume(33981074u)) goto L_02068242_RETURN;
                if (Recomp.TakePendingResume(33981098u)) goto L_0206825A_RETURN;
                if (Recomp.TakePendingResume(33981126u)) goto L_02068276_RETURN;
                if (Recomp.TakePendingResume(33981154u)) goto L_02068292_RETURN;
                if (Recomp.TakePendingResume(33981160u)) goto L_02068298_RETURN;
                if (Recomp.TakePendingResume(33981166u)) goto L_0206829E_RETURN;
                if (Recomp.TakePendingResume(33981192u)) goto L_020682B8_RETURN;
                if (Recomp.TakePendingResume(33981194u)) goto L_020682BA_RETURN;
                if (Recomp.TakePendingResume(33981202u)) goto L_020682C2_RETURN;
                if (Recomp.TakePendingResume(33981234u)) goto L_020682E2_RETURN;
                if (Recomp.TakePendingResume(33981258u)) goto L_020682FA_RETURN;
                if (Recomp.TakePendingResume(33981286u)) goto L_02068316_RETURN;
                if (Recomp.TakePendingResume(33981314u)) goto L_02068332_RETURN;
                if (Recomp.TakePendingResume(33981322u)) goto L_0206833A_RETURN;
                if (Recomp.TakePendingResume(33981328u)) goto L_02068340_RETURN;
                if (Recomp.TakePendingResume(33981356u)) goto L_0206835C_RETURN;
                if (Recomp.TakePendingResume(33981358u)) goto L_0206835E_RETURN;
                if (Recomp.TakePendingResume(33981364u)) goto L_02068364_RETURN;
                // 33981508 names the label in the middle of the second element's bit-field update.
                // It has no call before it, and execution normally falls into it.
                if (Recomp.TakePendingResume(33981508u)) goto L_020683F4_RETURN;
                if (Recomp.TakePendingResume(33981558u)) goto L_0206842E_RETURN;
                if (Recomp.TakePendingResume(33981572u)) goto L_0206843C_RETURN;
                if (Recomp.TakePendingResume(33981596u)) goto L_02068454_RETURN;
                if (Recomp.TakePendingResume(33981606u)) goto L_0206845E_RETURN;
                if (Recomp.TakePendingResume(33981612u)) goto L_02068464_RETURN;
                if (Recomp.TakePendingResume(33981614u)) goto L_02068466_RETURN;
                if (Recomp.TakePendingResume(33981640u)) goto L_0206847C_RETURN;
                if (Recomp.TakePendingResume(33981644u)) goto L_0206847E_RETURN;
                if (Recomp.TakePendingResume(33981656u)) goto L_02068488_RETURN;
                if (Recomp.TakePendingResume(33981664u)) goto L_02068490_RETURN;
                if (Recomp.TakePendingResume(33981672u)) goto L_02068498_RETURN;
                if (Recomp.TakePendingResume(33981682u)) goto L_020684A2_RETURN;
            }
            // Every block adds the fetch cost of its instructions to the shared Cycles counter
            // before running. Each FetchCycles call takes a start address, a count and the Thumb
            // flag, and here two address ranges are charged.
            Cycles += CPUTiming.FetchCycles(33980544, 2, true) + CPUTiming.FetchCycles(33980576, 4, true);
            Recomp.NoteBlock(ctx, 33980572u);
            // Once the accumulated Cycles reach NextEvent, pending events are handled before the
            // body's first instruction. The loop head below repeats this check on every pass.
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 33980572u);
            }
            {
                // 4294967272 is -24, room for six words. R3 is pushed along with R4–R7 and R14 and
                // is popped back at the end.
                var sp_add = ctx.R13 + 4294967272u;
                // The six words are written at ascending addresses from the new top of stack, R3
                // at the lowest and the return address at the highest. The pop at the end reads
                // them back in the same layout.
                Memory.Write32(sp_add + 0u, ctx.R3);
                Memory.Write32(sp_add + 4u, ctx.R4);
                Memory.Write32(sp_add + 8u, ctx.R5);
                Memory.Write32(sp_add + 12u, ctx.R6);
                Memory.Write32(sp_add + 16u, ctx.R7);
                Memory.Write32(sp_add + 20u, ctx.R14);
                // Credits back part of the cost of six consecutive stores through
                // SequentialSaving. The pop at the end makes a matching adjustment.
                Cycles -= CPUTiming.SequentialSaving(sp_add, 6, true);
                // R13 moves only after all six stores, which were addressed through sp_add, so the
                // stored words and the new stack pointer agree.
                ctx.R13 = ctx.R13 + 4294967272u;
            }
            // 4294967280 is -16, reserving 16 bytes of locals. [sp+0..8] hold stack arguments for
            // indirect calls, and [sp+12] holds the 264-byte block's pointer.
            ctx.R13 = ctx.R13 + 4294967280u;
            {
                // R7 keeps the argument across all calls and is tested later to pick the variant.
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                // Adding 0 never wraps, so C is cleared here, while N and Z are left as they were.
                ctx.C = result < original;
                // Overflow for an addition is set when both operands share a sign that differs
                // from the result's sign. With an immediate of 0 this is always false, so V is
                // cleared.
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R7 = result;
            }
            {
                // The constant is 0, so N is cleared and Z is set.
                uint result_adcig = 0u;
                ctx.N = (int)result_adcig < 0;
                ctx.Z = result_adcig == 0;
                // R4 stays 0 for the field clears below and is the return value if the argument is
                // negative.
                ctx.R4 = result_adcig;
            }
            // Each direct call first charges a branch to the callee through JumpCycles. The true
            // flag is used for most callees and the false flag for FUN_020290C0.
            Cycles += CPUTiming.JumpCycles(33947904, true);
            // The return address is the call site plus 1. The set low bit marks a Thumb return.
            ctx.R14 = 33980585u;
            // The call site is pushed for the duration of the call and popped afterwards. The same
            // address appears in TryResumeAt below and in the pending-resume table at entry, so
            // all three must stay in step if the call moves.
            Recomp.PushActiveCall(33980584u);
            // FUN_02060100 receives the argument still in R0, because the copy to R7 left R0
            // unchanged. Whatever it returns in R0 is overwritten by the size computation that
            // follows.
            FUN_02060100(ctx);
            Recomp.PopActiveCall();
            // When the callee returns while unwinding, this frame either is the resume point and
            // carries on, or returns at once so unwinding continues outward. This same check
            // follows every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980584u)) return;
            L_02068068_RETURN:
            Cycles += CPUTiming.FetchCycles(33980576, 4, true);
            // 0 - 152 wraps to 0xFFFFFF68, which is -152. The header written after the next call
            // stores 152, the magnitude of this argument, at offset 0.
            ctx.R0 = 0u;
            {
                uint original = ctx.R0;
                uint imm = 152u;
                uint result = original - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                // 0 is below 152, so the subtraction borrows: C is cleared and N is set by the
                // negative result.
                ctx.C = original >= imm;
                // Overflow for a subtraction is set when the operands differ in sign and the
                // result's sign differs from the minuend's.
                ctx.V = (int)((original ^ imm) & (original ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33980593u;
            Recomp.PushActiveCall(33980592u);
            // FUN_02026998 receives the negative size -152 in R0. Its R0 result is kept in R5 and
            // handed on unchanged to FUN_02026E04.
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980592u)) return;
            L_02068070_RETURN:
            Cycles += CPUTiming.FetchCycles(33980576, 3, true);
            {
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                // R5 holds the 152-byte object through all of its field setup and is stored into
                // the global at the join, even when it is zero.
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33980599u;
            Recomp.PushActiveCall(33980598u);
            // R0 still holds the same pointer that was copied into R5, so FUN_02026E04 receives it
            // as its argument. The header below is written through the pointer it returns in R0,
            // not through R5.
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980598u)) return;
            L_02068076_RETURN:
            Cycles += CPUTiming.FetchCycles(33980576, 5, true) + CPUTiming.FetchCycles(33980608, 1, true);
            ctx.R1 = 152u;
            // Header of the returned block: the size (152) at offset 0 and a count of 1 at offset
            // 4.
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
                uint result = ctx.R5;
                {
                    uint original = ctx.R5;
                    uint imm = 0u;
                    uint result_cmpq = original - imm;
                    // Only Z, C and V are updated by this comparison with 0, and Z alone decides
                    // the branch below.
                    ctx.Z = result_cmpq == 0;
                    ctx.C = original >= imm;
                    ctx.V = (int)((original ^ imm) & (original ^ result_cmpq)) < 0;
                }
                // A zero result from the first allocation skips all field setup. A zero pointer is
                // then stored in the global at L_0206817A_RETURN.
                if (!ctx.Z)
                {
                    // A nonzero object falls through into its field setup at L_02068084_RETURN.
                    Cycles += CPUTiming.JumpCycles(33980612, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(33980608, 1, true);
                    Cycles += CPUTiming.JumpCycles(33980874, true);
                    // The jump skips every write through R5, so no field of a zero object is
                    // touched.
                    goto L_0206817A_RETURN;
                }
            }
            L_02068084_RETURN:
            Cycles += CPUTiming.FetchCycles(33980608, 14, true) + CPUTiming.FetchCycles(33980640, 16, true);
            // The constant below is fetched from an address inside this routine's range, charged
            // as a word read, and its value is given inline. The same pattern recurs for every
            // constant load in the body.
            Cycles += CPUTiming.ReadWordCycles(33981460u);
            ctx.R0 = 34602376u;
            // Word 0 of the object gets this constant now and a different constant after
            // FUN_0202B040 returns. FUN_020290C0 and FUN_0202B040 therefore run while this first
            // value is in place.
            Memory.Write32(ctx.R5 + 0u, ctx.R0);
            // The four read-modify-write steps on the halfword at offset 4 clear bits 0 to 3 one
            // at a time and keep the others. For example, 0x00FF ends as 0x00F0.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 4u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // R0 is reloaded with 1 before the store, ready for the add that yields 256.
            ctx.R0 = 1u;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            // 1 + 255 is 256, the value stored at offset 72.
            ctx.R0 = ctx.R0 + 255u;
            Memory.Write32(ctx.R5 + 72u, ctx.R0);
            // R4 is still 0, so offsets 40 and 36 are cleared.
            Memory.Write32(ctx.R5 + 40u, ctx.R4);
            // R0 = 1 again, as the base for the shift that gives 4096.
            ctx.R0 = 1u;
            Memory.Write32(ctx.R5 + 36u, ctx.R4);
            // 1 << 12 is 4096, the value stored at offset 44.
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            {
                // R0 points at offset 48 of the object, the embedded part passed to FUN_020290C0.
                ctx.R0 = ctx.R5;
                uint original = ctx.R0;
                uint imm = 48u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            // The false flag charges this call as a branch into ARM code, unlike the true flag
            // used for the other direct calls.
            Cycles += CPUTiming.JumpCycles(33722560, false);
            ctx.R14 = 33980673u;
            Recomp.PushActiveCall(33980672u);
            // Called on the sub-objects at offsets 48 and 24 before offset 80 is set up.
            FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980672u)) return;
            L_020680C0_RETURN:
            Cycles += CPUTiming.FetchCycles(33980672, 4, true);
            // R0 is rebuilt from R5 after the call, so the second call gets offset 24 of the
            // object.
            ctx.R0 = ctx.R5;
            {
                uint original = ctx.R0;
                uint imm = 24u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33722560, false);
            ctx.R14 = 33980681u;
            Recomp.PushActiveCall(33980680u);
            FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980680u)) return;
            L_020680C8_RETURN:
            Cycles += CPUTiming.FetchCycles(33980672, 4, true);
            // The third sub-object, at offset 80, goes to FUN_0202B040 rather than FUN_020290C0.
            ctx.R0 = ctx.R5;
            {
                uint original = ctx.R0;
                uint imm = 80u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33730624, true);
            ctx.R14 = 33980689u;
            Recomp.PushActiveCall(33980688u);
            FUN_0202B040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980688u)) return;
            L_020680D0_RETURN:
            Cycles += CPUTiming.FetchCycles(33980672, 8, true) + CPUTiming.FetchCycles(33980704, 16, true) + CPUTiming.FetchCycles(33980736, 16, true) + CPUTiming.FetchCycles(33980768, 16, true) + CPUTiming.FetchCycles(33980800, 16, true) + CPUTiming.FetchCycles(33980832, 16, true) + CPUTiming.FetchCycles(33980864, 5, true);
            Cycles += CPUTiming.ReadWordCycles(33981464u);
            ctx.R0 = 34582304u;
            // Word 0 is replaced here with a second constant, after the three sub-object calls.
            // Offset 80 receives a third constant just after.
            Memory.Write32(ctx.R5 + 0u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(33981468u);
            ctx.R0 = 34582348u;
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            // Offsets 104, 108 and 112 are cleared from R4 = 0. R0 = 1 is loaded in between for
            // the -1 computed next.
            Memory.Write32(ctx.R5 + 104u, ctx.R4);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R5 + 108u, ctx.R4);
            // 1 + 0xFFFFFFFE is 0xFFFFFFFF (-1), stored at offset 128.
            ctx.R1 = ctx.R0 + 4294967294u;
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R5 + 112u, ctx.R4);
            // From offset 128 on, each address is built as R5 plus the offset in R0 before the
            // store, which is why R0 is reloaded from R5 each time.
            ctx.R0 = ctx.R0 + 128u;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132u;
            Memory.Write32(ctx.R0 + 0u, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 136u;
            // Only the low halfword of R4 is written, so offset 136 receives a 16-bit 0 and offset
            // 138 is left as it was.
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            Memory.Write32(ctx.R0 + 0u, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            // Offset 144 was just zeroed, so offset 140 receives 0 as well.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 140u;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            // Across the following steps the halfword at offset 148 ends with bits 0 and 4 set and
            // bits 1–3 and 5–7 cleared. Its upper byte is kept.
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            // Clearing bit 0 and then setting it leaves bit 0 set whatever its prior value.
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 4u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 16u;
            // Bit 4 is the only bit set by OR in this sequence besides bit 0. Bits 5, 6 and 7 are
            // then cleared in turn.
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 32u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 64u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
            ctx.R0 = 128u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // The address of offset 148 is rebuilt with a flag-setting add just before the final
            // store.
            ctx.R0 = ctx.R5;
            {
                uint original = ctx.R0;
                uint imm = 148u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            // Example: a halfword of 0xABCD at offset 148 is stored back as 0xAB11.
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            // Both the nonzero path and the zero branch reach this point, with R5 either the
            // set-up object or 0.
            L_0206817A_RETURN:
            Cycles += CPUTiming.FetchCycles(33980864, 6, true);
            Cycles += CPUTiming.ReadWordCycles(33981472u);
            // This constant is the base of a global. The same value is loaded into R6 before the
            // closing calls, which read back offset 44.
            ctx.R0 = 35242232u;
            // The 152-byte object, or zero, is registered at offset 44 of this global. Offset 44
            // is read again at the end for FUN_0205DBB0, FUN_02032ADC and FUN_02032B14.
            Memory.Write32(ctx.R0 + 44u, ctx.R5);
            // ~131 is -132, which pairs with the 132 written at offset 0 after FUN_02026E04.
            ctx.R0 = 131u;
            {
                uint result = ~(ctx.R0);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33980887u;
            Recomp.PushActiveCall(33980886u);
            // The second FUN_02026998 call receives -132, and its result goes to R5 and to
            // FUN_02026E04 in the same way as for the first object.
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980886u)) return;
            L_02068186_RETURN:
            Cycles += CPUTiming.FetchCycles(33980864, 3, true);
            {
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33980893u;
            Recomp.PushActiveCall(33980892u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980892u)) return;
            L_0206818C_RETURN:
            Cycles += CPUTiming.FetchCycles(33980864, 2, true) + CPUTiming.FetchCycles(33980896, 4, true);
            ctx.R1 = 132u;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
                uint result = ctx.R5;
                // Only Z is set from R5. The branch below tests the object pointer itself, not the
                // header pointer returned by FUN_02026E04.
                ctx.Z = result == 0;
                // With a zero pointer, FUN_0202B9BC is skipped and R5 stays 0 for the store at
                // offset 68.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(33980912, true);
                    goto L_020681A0_RETURN;
                }
            }
            Cycles += CPUTiming.FetchCycles(33980896, 3, true);
            {
                uint original = ctx.R5;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33733052, true);
            ctx.R14 = 33980911u;
            Recomp.PushActiveCall(33980910u);
            // FUN_0202B9BC receives the 132-byte object in R0, and its return value is what R5
            // carries into the store at offset 68.
            FUN_0202B9BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980910u)) return;
            L_0206819E_RETURN:
            Cycles += CPUTiming.FetchCycles(33980896, 1, true);
            // The pointer stored at offset 68 is the return value of FUN_0202B9BC, not the raw
            // allocation.
            ctx.R5 = ctx.R0;
            L_020681A0_RETURN:
            Cycles += CPUTiming.FetchCycles(33980896, 8, true) + CPUTiming.FetchCycles(33980928, 10, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            // R1 is set to 10 now and shifted to 2560 later. Nothing in between writes R1.
            ctx.R0 = 35242360u;
            ctx.R1 = 10u;
            // This global base, 35242360, is also where offsets 72 and 76 are stored later. R4
            // holds it through the nonnegative path until a variant sets R4 to 1 or 2.
            Memory.Write32(ctx.R0 + 68u, ctx.R5);
            // R6 = 2 is used as a stack argument, as the bit ORed into offset 100, and later as
            // the loop count. It survives the calls because R4–R7 are callee-saved.
            ctx.R6 = 2u;
            // Stack arguments beyond the fourth: 2, 1 and 0 at [sp+0], [sp+4] and [sp+8].
            Memory.Write32(ctx.R13 + 0u, ctx.R6);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            ctx.R0 = 35242360u;
            ctx.R2 = 1u;
            // The object is read back from offset 68 rather than taken from R5, so the call uses
            // exactly the stored pointer.
            ctx.R0 = Loads.Word(ctx.R0 + 68u);
            // R1 = 10 << 8 = 2560 and R2 = 1 + 255 = 256 for the slot 12 call below.
            ctx.R1 = ctx.R1 << 8;
            // R5 first takes the table pointer from word 0 of the object. After the R2 add, it
            // takes the entry at offset 12 of that table, which becomes the call target.
            ctx.R5 = Loads.Word(ctx.R0 + 0u);
            {
                uint original = ctx.R2;
                uint imm = 255u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R5 = Loads.Word(ctx.R5 + 12u);
            {
                // R3 = 3 is the fourth register argument. With R0 the object, R1 2560 and R2 256,
                // the call gets seven arguments in all, the last three from the stack.
                uint result = 3u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            {
                // Calls slot 12 of the table pointed to by the object's first word. The low bit of
                // the target selects Thumb timing.
                target = ctx.R5;
                ctx.R14 = 33980949u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33980949u;
                // LookupFunc resolves the address read from the table to a routine that receives
                // the same context. Indirect calls are not wrapped in PushActiveCall, but the
                // unwinding check after them uses a call site address listed in the entry table.
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980948u)) return;
            L_020681C4_RETURN:
            Cycles += CPUTiming.FetchCycles(33980928, 6, true) + CPUTiming.FetchCycles(33980960, 1, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            ctx.R0 = 35242360u;
            // The object is read from offset 68 again because R0–R3 may be changed by the indirect
            // call.
            ctx.R1 = Loads.Word(ctx.R0 + 68u);
            ctx.R0 = Loads.Word(ctx.R1 + 100u);
            // Sets bit 1 (R6 = 2) of the word at offset 100, keeping the other bits.
            ctx.R0 = ctx.R0 | ctx.R6;
            Memory.Write32(ctx.R1 + 100u, ctx.R0);
            {
                // R7 is compared with 0. N is the sign of R7, and V is always cleared by a compare
                // with 0, so N == V reduces to N clear.
                uint original = ctx.R7;
                uint imm = 0u;
                uint result = original - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = original >= imm;
                ctx.V = (int)((original ^ imm) & (original ^ result)) < 0;
            }
            // After comparing R7 with 0, N == V means R7 is signed nonnegative. A negative
            // argument skips all variant setup and goes to L_02068466_RETURN, where R4 is still 0
            // from the start, so the routine returns 0.
            if (ctx.N == ctx.V)
            {
                // A nonnegative argument continues to L_020681D4_RETURN, where R4 is reused and
                // the return value is set later.
                Cycles += CPUTiming.JumpCycles(33980964, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(33980960, 1, true);
                Cycles += CPUTiming.JumpCycles(33981614, true);
                goto L_02068466_RETURN;
            }
            L_020681D4_RETURN:
            Cycles += CPUTiming.FetchCycles(33980960, 4, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            // R4 stops holding the return value here. It keeps the global base for offsets 68, 72
            // and 76 until a variant sets it to 1 or 2.
            ctx.R4 = 35242360u;
            Cycles += CPUTiming.ReadWordCycles(33981480u);
            // A constant is the only value set up in registers for FUN_0202D3B8.
            ctx.R0 = 34601585u;
            Cycles += CPUTiming.JumpCycles(33739704, true);
            ctx.R14 = 33980973u;
            Recomp.PushActiveCall(33980972u);
            FUN_0202D3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980972u)) return;
            L_020681DC_RETURN:
            Cycles += CPUTiming.FetchCycles(33980960, 8, true);
            {
                // R0 is copied from R4, the global base, so the load below reads offset 68 of that
                // global.
                uint original = ctx.R4;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 68u);
            Cycles += CPUTiming.ReadWordCycles(33981484u);
            // R1 is taken from offset 4 of a second global, 35242808. Later steps index the same
            // global in 20-byte steps.
            ctx.R1 = 35242808u;
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            // Slot 16 of the offset-68 object's table is called with that word in R1 and R2 = 1.
            // R3 holds the target itself when the call is made.
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33980989u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33980989u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980988u)) return;
            L_020681EC_RETURN:
            Cycles += CPUTiming.FetchCycles(33980960, 2, true) + CPUTiming.FetchCycles(33980992, 1, true);
            Cycles += CPUTiming.ReadWordCycles(33981488u);
            // 4294967032 is -264 as a signed 32-bit value. It is the same negative-size convention
            // as the other FUN_02026998 calls here.
            ctx.R0 = 4294967032u;
            Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33980995u;
            Recomp.PushActiveCall(33980994u);
            // The third FUN_02026998 call receives -264 for the two-element block.
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33980994u)) return;
            L_020681F2_RETURN:
            Cycles += CPUTiming.FetchCycles(33980992, 4, true);
            // The 264-byte block's pointer is kept at [sp+12] because R5 is used as a moving
            // cursor in the loop below.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            {
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                // R5 starts as the block pointer and is advanced by 132 per pass. The copy at
                // [sp+12] is the only other record of the start.
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33981003u;
            Recomp.PushActiveCall(33981002u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981002u)) return;
            L_020681FA_RETURN:
            Cycles += CPUTiming.FetchCycles(33980992, 3, true);
            ctx.R1 = 132u;
            // The block header is written as element size 132 and count R6 = 2, giving 2 × 132 =
            // 264, which matches the -264 passed to the allocation call above.
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            // R6 = 2 has been kept since before the first slot-12 call, so the count written here
            // is also the loop counter.
            Memory.Write32(ctx.R0 + 4u, ctx.R6);
            L_02068200_RETURN:
            Cycles += CPUTiming.FetchCycles(33980992, 2, true);
            // This label is the target of the backward branch, so each pass is noted as a block
            // and may service events.
            Recomp.NoteBlock(ctx, 33981008u);
            // The backward branch target services pending events on every loop pass.
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 33981008u);
            }
            {
                uint result = ctx.R5;
                ctx.Z = result == 0;
                // A zero cursor skips FUN_0202B9BC for that pass. Otherwise the element's address
                // goes in R0.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(33981018, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(33980992, 3, true);
                    {
                        uint original = ctx.R5;
                        uint imm = 0u;
                        uint result_zaind = original + imm;
                        ctx.N = (int)result_zaind < 0;
                        ctx.Z = result_zaind == 0;
                        ctx.C = result_zaind < original;
                        ctx.V = (int)((original ^ result_zaind) & (imm ^ result_zaind)) < 0;
                        ctx.R0 = result_zaind;
                    }
                    Cycles += CPUTiming.JumpCycles(33733052, true);
                    ctx.R14 = 33981019u;
                    Recomp.PushActiveCall(33981018u);
                    // FUN_0202B9BC's return value in R0 is not kept here, unlike for the offset-68
                    // object, where it replaces R5.
                    FUN_0202B9BC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981018u)) return;
                }
            }
            L_0206820A_RETURN:
            Cycles += CPUTiming.FetchCycles(33980992, 3, true) + CPUTiming.FetchCycles(33981024, 1, true);
            // The loop visits two 132-byte elements. R6 starts at 2, so the pass with R6 going 2→1
            // branches back and the pass with R6 going 1→0 exits. R5 moves 132 bytes each pass.
            ctx.R6 = ctx.R6 + 4294967295u;
            // Example: with the block at address B, the first pass handles B and leaves R5 = B +
            // 132. The second handles B + 132 and leaves B + 264.
            ctx.R5 = ctx.R5 + 132u;
            {
                uint original = ctx.R6;
                uint imm = 0u;
                uint result_adcok = original - imm;
                ctx.N = (int)result_adcok < 0;
                ctx.Z = result_adcok == 0;
                // R6 is compared with 0 without updating C. Z clear together with N equal to V
                // means R6 is signed greater than 0.
                ctx.V = (int)((original ^ imm) & (original ^ result_adcok)) < 0;
            }
            // Selects the variant from the argument in R7. The values 0, 2 and 8 take the first
            // variant, which ends with R4 = 1. Any other nonnegative value goes to
            // L_020682C2_RETURN, which ends with R4 = 2.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                // While R6 is above 0 the branch goes back to the loop head. R6 = 1 after the
                // first pass loops once more, and R6 = 0 after the second pass falls through.
                Cycles += CPUTiming.JumpCycles(33981008, true);
                goto L_02068200_RETURN;
            }
            Cycles += CPUTiming.FetchCycles(33981024, 4, true);
            // The loop has advanced R5, so the block's start is reloaded from the stack slot
            // filled before the loop. It is stored at offset 76 of the global at R4.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            {
                uint result = ctx.R7;
                ctx.Z = result == 0;
                // The block start is stored at offset 76 before R7 is tested, so both variants and
                // the closing code can read it from the global.
                Memory.Write32(ctx.R4 + 76u, ctx.R0);
                // R7 = 0 goes straight to the first variant without further tests.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(33981042, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(33981024, 2, true);
                    {
                        // The compare with 2 is a subtraction that only updates Z. N, C and V keep
                        // their earlier values.
                        uint result_subm = ctx.R7 - 2u;
                        ctx.Z = result_subm == 0;
                    }
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(33981042, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(33981024, 2, true);
                        {
                            uint result_subm = ctx.R7 - 8u;
                            ctx.Z = result_subm == 0;
                        }
                        // Only a nonzero difference from 8 leaves for the second variant, so 0, 2
                        // and 8 all reach L_02068222_RETURN.
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(33981202, true);
                            goto L_020682C2_RETURN;
                        }
                    }
                }
            }
            L_02068222_RETURN:
            Cycles += CPUTiming.FetchCycles(33981024, 7, true) + CPUTiming.FetchCycles(33981056, 9, true);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            // Global 35242616 supplies the per-variant data. The first variant reads its word at
            // offset 4, adds 184 and loads fields at offsets 188 and 196 of that pointer.
            ctx.R0 = 35242616u;
            ctx.R3 = 3u;
            // The first variant reads the word at offset 4 of this global. The second variant
            // reads offsets 8 and 12 instead.
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            {
                uint original = ctx.R5;
                uint imm = 184u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            // Slot 12 of the first element's table is called with R1 and R2 from offsets 4 and 12
            // of the pointer + 184, and with R3 = 3 and stack arguments 2, 1, 0.
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            // R1 and R2 come from R5 before R6 is reused. R6, the finished loop counter, now holds
            // the call target.
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R6 = Loads.Word(ctx.R6 + 12u);
            {
                target = ctx.R6;
                ctx.R14 = 33981075u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981075u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981074u)) return;
            L_02068242_RETURN:
            Cycles += CPUTiming.FetchCycles(33981056, 7, true) + CPUTiming.FetchCycles(33981088, 5, true);
            // Bit 1 of the word at offset 100 of the first element is set with the constant 2, as
            // was done for the offset-68 object.
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R2 + 100u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            ctx.R1 = 35242616u;
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            // For slot 16, R1 takes the word at offset 4 of the same global, the unadjusted
            // pointer whose +184 fields went to slot 12.
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33981099u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981099u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981098u)) return;
            L_0206825A_RETURN:
            Cycles += CPUTiming.FetchCycles(33981088, 11, true) + CPUTiming.FetchCycles(33981120, 3, true);
            // The three stack arguments are written again before each slot-12 call, with the same
            // values 2, 1 and 0.
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // The same two calls are repeated for the second element at offset 132.
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            // R1 and R2 are read from R5 before R5 is overwritten with the second element's table
            // pointer, so this order must stay.
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            {
                uint original = ctx.R0;
                uint imm = 132u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R5 = Loads.Word(ctx.R0 + 0u);
            {
                uint result = 3u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            // Slot 12 of the second element's table becomes the target. R0 is the second element
            // itself, at block start + 132.
            ctx.R5 = Loads.Word(ctx.R5 + 12u);
            {
                target = ctx.R5;
                ctx.R14 = 33981127u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981127u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981126u)) return;
            L_02068276_RETURN:
            Cycles += CPUTiming.FetchCycles(33981120, 13, true) + CPUTiming.FetchCycles(33981152, 1, true);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = 2u;
            // The second element's offset 100 lies at block start + 232, reached here as 132 plus
            // 100.
            ctx.R2 = ctx.R2 + 132u;
            ctx.R1 = Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R2 + 100u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            ctx.R1 = 35242616u;
            {
                uint original = ctx.R0;
                uint imm = 132u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33981155u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981155u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981154u)) return;
            L_02068292_RETURN:
            Cycles += CPUTiming.FetchCycles(33981152, 3, true);
            Cycles += CPUTiming.ReadWordCycles(33981496u);
            // The size for the first variant's object, -308, is fetched as a word constant.
            ctx.R0 = 4294966988u;
            Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33981161u;
            Recomp.PushActiveCall(33981160u);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981160u)) return;
            L_02068298_RETURN:
            Cycles += CPUTiming.FetchCycles(33981152, 3, true);
            {
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33981167u;
            Recomp.PushActiveCall(33981166u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981166u)) return;
            L_0206829E_RETURN:
            Cycles += CPUTiming.FetchCycles(33981152, 7, true);
            // 77 << 2 is 308, which matches the -308 passed to FUN_02026998 just above.
            ctx.R1 = 77u;
            ctx.R1 = ctx.R1 << 2;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
                uint result = ctx.R5;
                ctx.Z = result == 0;
                // A zero object skips FUN_0205FD28 and is stored at offset 72 as 0. The return
                // value is still 1.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(33981194, true);
                    goto L_020682BA_RETURN;
                }
            }
            Cycles += CPUTiming.FetchCycles(33981152, 2, true) + CPUTiming.FetchCycles(33981184, 4, true);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = ctx.R5;
            // Passes the argument, the 264-byte block and 3 to FUN_0205FD28. Its result replaces
            // R5 only when the allocation was nonzero.
            ctx.R1 = ctx.R7;
            {
                uint original = ctx.R1;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R3 = 3u;
            Cycles += CPUTiming.JumpCycles(33946920, true);
            ctx.R14 = 33981193u;
            Recomp.PushActiveCall(33981192u);
            FUN_0205FD28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981192u)) return;
            L_020682B8_RETURN:
            Cycles += CPUTiming.FetchCycles(33981184, 1, true);
            // The returned object replaces R5. Offset 72 and the later slot 48 and slot 52 calls
            // use it.
            ctx.R5 = ctx.R0;
            L_020682BA_RETURN:
            Cycles += CPUTiming.FetchCycles(33981184, 4, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            ctx.R0 = 35242360u;
            // R4 is overwritten with 1 here, replacing the global base it held. The global is
            // still reachable through R0 for the store.
            ctx.R4 = 1u;
            // The variant object, or zero, is stored at offset 72. R4 = 1 becomes the return
            // value.
            Memory.Write32(ctx.R0 + 72u, ctx.R5);
            Cycles += CPUTiming.JumpCycles(33981364, true);
            // The first variant jumps over the second into the shared closing sequence.
            goto L_02068364_RETURN;
            L_020682C2_RETURN:
            Cycles += CPUTiming.FetchCycles(33981184, 7, true) + CPUTiming.FetchCycles(33981216, 9, true);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            ctx.R0 = 35242616u;
            ctx.R3 = 3u;
            // The second variant reads offset 8 of the global instead. After the same add of 184,
            // it loads fields at offsets 188 and 196 of that pointer for the slot-12 calls.
            ctx.R5 = Loads.Word(ctx.R0 + 8u);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            {
                uint original = ctx.R5;
                uint imm = 184u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R6 = Loads.Word(ctx.R6 + 12u);
            {
                target = ctx.R6;
                ctx.R14 = 33981235u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981235u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981234u)) return;
            L_020682E2_RETURN:
            Cycles += CPUTiming.FetchCycles(33981216, 7, true) + CPUTiming.FetchCycles(33981248, 5, true);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R2 + 100u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            ctx.R1 = 35242616u;
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            // For the slot-16 calls the second variant passes the word at offset 12 of the global,
            // where the first variant passed offset 4.
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33981259u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981259u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981258u)) return;
            L_020682FA_RETURN:
            Cycles += CPUTiming.FetchCycles(33981248, 11, true) + CPUTiming.FetchCycles(33981280, 3, true);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            {
                uint original = ctx.R0;
                uint imm = 132u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // As in the first variant, R5 is read for R1 and R2 before it is reused as the second
            // element's table pointer.
            ctx.R5 = Loads.Word(ctx.R0 + 0u);
            {
                uint result = 3u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            ctx.R5 = Loads.Word(ctx.R5 + 12u);
            {
                target = ctx.R5;
                ctx.R14 = 33981287u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981287u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981286u)) return;
            L_02068316_RETURN:
            Cycles += CPUTiming.FetchCycles(33981280, 13, true) + CPUTiming.FetchCycles(33981312, 1, true);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = 2u;
            ctx.R2 = ctx.R2 + 132u;
            ctx.R1 = Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R2 + 100u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            Cycles += CPUTiming.ReadWordCycles(33981492u);
            ctx.R1 = 35242616u;
            {
                uint original = ctx.R0;
                uint imm = 132u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33981315u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981315u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981314u)) return;
            L_02068332_RETURN:
            Cycles += CPUTiming.FetchCycles(33981312, 4, true);
            // 3 - 159 is -156, which pairs with the 156 written after FUN_02026E04.
            ctx.R0 = 3u;
            {
                uint original = ctx.R0;
                uint imm = 159u;
                uint result = original - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = original >= imm;
                ctx.V = (int)((original ^ imm) & (original ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33981323u;
            Recomp.PushActiveCall(33981322u);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981322u)) return;
            L_0206833A_RETURN:
            Cycles += CPUTiming.FetchCycles(33981312, 3, true);
            {
                uint original = ctx.R0;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33981329u;
            Recomp.PushActiveCall(33981328u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981328u)) return;
            L_02068340_RETURN:
            Cycles += CPUTiming.FetchCycles(33981312, 6, true);
            ctx.R1 = 156u;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
                uint result = ctx.R5;
                ctx.Z = result == 0;
                // A zero object skips FUN_0205FED4, and offset 72 receives 0. The return value is
                // still 2.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(33981358, true);
                    goto L_0206835E_RETURN;
                }
            }
            Cycles += CPUTiming.FetchCycles(33981312, 2, true) + CPUTiming.FetchCycles(33981344, 6, true);
            ctx.R0 = 3u;
            // Only [sp+0] is written before this call. [sp+4] and [sp+8] are not rewritten here.
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = ctx.R5;
            // The second variant passes R3 = 0 in registers and 3 on the stack, unlike the first
            // variant, which passes 3 in R3.
            ctx.R1 = ctx.R7;
            {
                uint original = ctx.R1;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            Cycles += CPUTiming.JumpCycles(33947348, true);
            ctx.R14 = 33981357u;
            Recomp.PushActiveCall(33981356u);
            // FUN_0205FED4 receives the object in R0, the argument in R1, the 264-byte block in R2
            // and 0 in R3.
            FUN_0205FED4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981356u)) return;
            L_0206835C_RETURN:
            Cycles += CPUTiming.FetchCycles(33981344, 1, true);
            // The returned object replaces R5, as in the first variant.
            ctx.R5 = ctx.R0;
            L_0206835E_RETURN:
            Cycles += CPUTiming.FetchCycles(33981344, 3, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            ctx.R0 = 35242360u;
            ctx.R4 = 2u;
            // R4 = 2 becomes the return value for the second variant.
            Memory.Write32(ctx.R0 + 72u, ctx.R5);
            // Both variants join here, with R5 holding the offset-72 object and R4 holding 1 or 2.
            // R7 is no longer needed for the argument and becomes the global base.
            L_02068364_RETURN:
            Cycles += CPUTiming.FetchCycles(33981344, 6, true) + CPUTiming.FetchCycles(33981376, 16, true) + CPUTiming.FetchCycles(33981408, 16, true) + CPUTiming.FetchCycles(33981440, 10, true);
            Cycles += CPUTiming.ReadWordCycles(33981476u);
            ctx.R7 = 35242360u;
            Cycles += CPUTiming.ReadWordCycles(33981500u);
            // 4294955007 is 0xFFFFCFFF, which clears bits 12–13 of the halfword at offset 6 of the
            // object held at offset 72 of the first element. 3 << 12 (0x3000) then sets both bits.
            ctx.R0 = 4294955007u;
            ctx.R3 = Loads.Word(ctx.R7 + 76u);
            // R1 is the object stored at offset 72 of the first element. Its halfword at offset 6
            // is updated in two masked steps.
            ctx.R1 = Loads.Word(ctx.R3 + 72u);
            ctx.R2 = ctx.R3 + 4u;
            ctx.R6 = Loads.Halfword(ctx.R1 + 6u);
            ctx.R6 = ctx.R6 & ctx.R0;
            ctx.R0 = 3u;
            ctx.R0 = ctx.R0 << 12;
            ctx.R0 = ctx.R0 | ctx.R6;
            // Example: a halfword of 0x0123 becomes 0x3123 after this store, and 0xF123 after the
            // second step sets bits 14 and 15.
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            ctx.R6 = Loads.Halfword(ctx.R1 + 6u);
            Cycles += CPUTiming.ReadWordCycles(33981504u);
            // 4294918143 is 0xFFFF3FFF, which clears bits 14–15. 3 << 14 (0xC000) then sets both.
            ctx.R0 = 4294918143u;
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R6 = 3u;
            ctx.R6 = ctx.R6 << 14;
            ctx.R0 = ctx.R0 | ctx.R6;
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            // Each field is doubled by a left shift. Word fields lose bit 31. Signed halfwords are
            // sign-extended first and then truncated, so -3 becomes -6 and is stored as 0xFFFA. R2
            // is the element start + 4, so these are offsets 4, 20, 12 and 28.
            ctx.R0 = Loads.Word(ctx.R3 + 4u);
            // Example: a word of 0x80000005 becomes 0x0000000A, since bit 31 is shifted out.
            ctx.R0 = ctx.R0 << 1;
            Memory.Write32(ctx.R3 + 4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R2 + 16u);
            ctx.R0 = ctx.R0 << 1;
            Memory.Write32(ctx.R2 + 16u, ctx.R0);
            ctx.R0 = 8u;
            // R0 = 8 serves as the register offset, so the signed load reads element start + 12.
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 << 1;
            Memory.Write16(ctx.R2 + 8u, (ushort)ctx.R0);
            ctx.R0 = 24u;
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 << 1;
            Memory.Write16(ctx.R2 + 24u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 76u);
            ctx.R2 = ctx.R0;
            // 204 is 132 + 72, the offset 72 field of the second element, the same field as in the
            // first element above.
            ctx.R0 = ctx.R0 + 204u;
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            Cycles += CPUTiming.ReadWordCycles(33981500u);
            ctx.R0 = 4294955007u;
            // R6 takes the halfword at offset 6 of the second element's offset-72 object, to be
            // masked with the value already in R0.
            ctx.R6 = Loads.Halfword(ctx.R1 + 6u);
            // R2 = base + 132 and R3 = base + 136. The doubling below therefore hits offsets 4,
            // 20, 12 and 28 of the second element, mirroring the first.
            ctx.R2 = ctx.R2 + 132u;
            {
                uint original = ctx.R2;
                uint imm = 4u;
                uint result = original + imm;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R3 = result;
            }
            ctx.R0 = ctx.R0 & ctx.R6;
            // 8 << 9 is 0x1000, so only bit 12 is set here after bits 12–13 are cleared. The first
            // element got 0x3000 instead.
            ctx.R6 = 8u;
            ctx.R6 = ctx.R6 << 9;
            ctx.R0 = ctx.R0 | ctx.R6;
            // Example: 0x0123 is stored as 0x1123 here and, after bits 14 and 15 are handled, as
            // 0x5123.
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            ctx.R6 = Loads.Halfword(ctx.R1 + 6u);
            Cycles += CPUTiming.ReadWordCycles(33981504u);
            ctx.R0 = 4294918143u;
            // There is no goto because execution falls through. The label exists so the
            // dispatchers can land here.
            Cycles += CPUTiming.JumpCycles(33981508, true);
            L_020683F4_RETURN:
            Cycles += CPUTiming.FetchCycles(33981504, 14, true) + CPUTiming.FetchCycles(33981536, 11, true);
            ctx.R0 = ctx.R0 & ctx.R6;
            // 8 << 11 is 0x4000, so only bit 14 is set after bits 14–15 are cleared. The first
            // element got 0xC000.
            ctx.R6 = 8u;
            ctx.R6 = ctx.R6 << 11;
            ctx.R0 = ctx.R0 | ctx.R6;
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R2 + 4u);
            // R1 and R2 are set to 0 between the doubling steps. They are the arguments for the
            // slot-28 call after the fields are done, and nothing in between writes them.
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 << 1;
            Memory.Write32(ctx.R2 + 4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 16u);
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 << 1;
            Memory.Write32(ctx.R3 + 16u, ctx.R0);
            ctx.R0 = 8u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R0 = ctx.R0 << 1;
            Memory.Write16(ctx.R3 + 8u, (ushort)ctx.R0);
            ctx.R0 = 24u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            {
                uint shifted = ctx.R0 << 1;
                // C takes bit 31 of R0, the bit shifted out.
                ctx.N = (int)shifted < 0; ctx.Z = shifted == 0; ctx.C = (ctx.R0 & 0x80000000) != 0;
                ctx.R0 = shifted;
            }
            Memory.Write16(ctx.R3 + 24u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 76u);
            // Slot 28 of the first element's table is called with the element in R0 and 0 in R1
            // and R2.
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R3 = Loads.Word(ctx.R3 + 28u);
            {
                target = ctx.R3;
                ctx.R14 = 33981559u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981559u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981558u)) return;
            L_0206842E_RETURN:
            Cycles += CPUTiming.FetchCycles(33981536, 5, true) + CPUTiming.FetchCycles(33981568, 2, true);
            // The same slot-28 call is made for the second element at block start + 132, again
            // with R1 and R2 set to 0.
            ctx.R0 = Loads.Word(ctx.R7 + 76u);
            ctx.R1 = 0u;
            {
                uint original = ctx.R0;
                uint imm = 132u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            ctx.R3 = Loads.Word(ctx.R3 + 28u);
            {
                target = ctx.R3;
                ctx.R14 = 33981573u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981573u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981572u)) return;
            L_0206843C_RETURN:
            Cycles += CPUTiming.FetchCycles(33981568, 12, true);
            Cycles += CPUTiming.ReadWordCycles(33981688u);
            // The byte at offset 20 of global 35242264 picks the table entry. The negative path
            // reads the same byte.
            ctx.R2 = 35242264u;
            // R5 still holds the offset-72 object, since no step after the join writes R5, so R0
            // is that object for the slot-48 call.
            ctx.R0 = ctx.R5;
            ctx.R3 = Memory.Read8(ctx.R2 + 20u);
            ctx.R2 = 20u;
            Cycles += CPUTiming.ReadWordCycles(33981692u);
            ctx.R6 = 35242808u;
            {
                // The byte at offset 20 selects a 20-byte entry. For example, a byte value of 2
                // gives 40, so R2 = 35242808 + 40 + 4.
                target = ctx.R3 * ctx.R2;
                ctx.R2 = target;
            }
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R2 = ctx.R6 + ctx.R2;
            // R1 is read from offset 68 of the global in R7, the object set up after the 152-byte
            // one.
            ctx.R1 = Loads.Word(ctx.R7 + 68u);
            // Slot 48 of the variant object is called with the offset-68 object and the table
            // entry address.
            ctx.R3 = Loads.Word(ctx.R3 + 48u);
            {
                uint original = ctx.R2;
                uint imm = 4u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R2 = result;
            }
            {
                target = ctx.R3;
                ctx.R14 = 33981597u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981597u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981596u)) return;
            L_02068454_RETURN:
            Cycles += CPUTiming.FetchCycles(33981568, 2, true) + CPUTiming.FetchCycles(33981600, 3, true);
            {
                // R0 is reloaded from R5 because the indirect call may have changed R0.
                uint original = ctx.R5;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R2 = Loads.Word(ctx.R0 + 0u);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // Slot 52 of the variant object is called with R1 = 0.
            ctx.R2 = Loads.Word(ctx.R2 + 52u);
            {
                target = ctx.R2;
                ctx.R14 = 33981607u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981607u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981606u)) return;
            L_0206845E_RETURN:
            Cycles += CPUTiming.FetchCycles(33981600, 3, true);
            // R5 becomes the variant object stored at offset 72, and it is the second argument to
            // FUN_0205DBB0 below. On the negative path it is instead the object at offset 68.
            ctx.R5 = Loads.Word(ctx.R7 + 72u);
            Cycles += CPUTiming.JumpCycles(33739776, true);
            ctx.R14 = 33981613u;
            Recomp.PushActiveCall(33981612u);
            // The nonnegative path ends with this call. FUN_0202D3B8 was called at its start.
            FUN_0202D400(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981612u)) return;
            L_02068464_RETURN:
            Cycles += CPUTiming.FetchCycles(33981600, 1, true);
            // The jump skips the negative-path code and rejoins at L_0206847E_RETURN with R5
            // already set.
            Cycles += CPUTiming.JumpCycles(33981644, true);
            goto L_0206847E_RETURN;
            L_02068466_RETURN:
            Cycles += CPUTiming.FetchCycles(33981600, 9, true) + CPUTiming.FetchCycles(33981632, 4, true);
            Cycles += CPUTiming.ReadWordCycles(33981688u);
            ctx.R1 = 35242264u;
            Cycles += CPUTiming.ReadWordCycles(33981696u);
            ctx.R0 = 35242360u;
            // The same byte at offset 20 of global 35242264 indexes the 20-byte table here as
            // well.
            ctx.R2 = Memory.Read8(ctx.R1 + 20u);
            ctx.R1 = 20u;
            // R0 is the offset-68 object. Its table slot 16 is called below.
            ctx.R0 = Loads.Word(ctx.R0 + 68u);
            {
                uint original = ctx.R2;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R3 = result;
            }
            {
                // Same 20-byte indexing as the nonnegative path, but the word at offset 0 of the
                // entry is passed here, not its address + 4.
                target = ctx.R1 * ctx.R3;
                // Example: a byte value of 2 gives R3 = 40, so R1 receives the word at 35242808 +
                // 40.
                ctx.R3 = target;
            }
            Cycles += CPUTiming.ReadWordCycles(33981692u);
            ctx.R1 = 35242808u;
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            // R1 is loaded from the table entry. R2 = 1 is the next register argument, as in the
            // nonnegative path's slot-16 call.
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R3);
            ctx.R3 = Loads.Word(ctx.R0 + 0u);
            ctx.R3 = Loads.Word(ctx.R3 + 16u);
            {
                target = ctx.R3;
                ctx.R14 = 33981641u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981641u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981640u)) return;
            L_0206847C_RETURN:
            Cycles += CPUTiming.FetchCycles(33981632, 2, true);
            Cycles += CPUTiming.ReadWordCycles(33981696u);
            ctx.R0 = 35242360u;
            // R5 is reloaded from offset 68 after the call, so both paths enter the join with an
            // object in R5.
            ctx.R5 = Loads.Word(ctx.R0 + 68u);
            L_0206847E_RETURN:
            Cycles += CPUTiming.FetchCycles(33981632, 6, true);
            Cycles += CPUTiming.ReadWordCycles(33981700u);
            // R6 holds the global base whose offset 44 holds the 152-byte object. Offset 44 is
            // read again before each of the four closing calls because R0 and R1 may be changed by
            // each call.
            ctx.R6 = 35242232u;
            {
                uint original = ctx.R5;
                uint imm = 0u;
                uint result = original + imm;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }
            // FUN_0205DBB0 receives the offset-44 object in R0, R5 in R1 and 0 in R2.
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            Cycles += CPUTiming.JumpCycles(33938352, true);
            ctx.R14 = 33981657u;
            Recomp.PushActiveCall(33981656u);
            FUN_0205DBB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981656u)) return;
            L_02068488_RETURN:
            Cycles += CPUTiming.FetchCycles(33981632, 4, true);
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            // Indirect call through the table pointer at offset 0 of the object registered at
            // offset 44. Slot 8 is called with only the object in R0.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 8u);
            {
                target = ctx.R1;
                ctx.R14 = 33981665u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                ctx.R14 = 33981665u;
                Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981664u)) return;
            L_02068490_RETURN:
            Cycles += CPUTiming.FetchCycles(33981664, 4, true);
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            Cycles += CPUTiming.JumpCycles(33762012, true);
            ctx.R14 = 33981673u;
            Recomp.PushActiveCall(33981672u);
            FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981672u)) return;
            L_02068498_RETURN:
            Cycles += CPUTiming.FetchCycles(33981664, 5, true);
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            {
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            // Final registration calls on the offset-44 object: FUN_02032ADC with 1, then
            // FUN_02032B14 with 1 and 0.
            Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 33981683u;
            Recomp.PushActiveCall(33981682u);
            FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33981682u)) return;
            L_020684A2_RETURN:
            Cycles += 1 + CPUTiming.FetchCycles(33981664, 3, true);
            {
                // The return value is R4: 0, 1 or 2 depending on the path taken.
                uint original = ctx.R4;
                uint imm = 0u;
                uint result = original + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < original;
                ctx.V = (int)((original ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                // Skips the 16 bytes of locals before popping the six saved words.
                var sp_add = ctx.R13 + 16u;
                ctx.R3 = Memory.Read32((uint)sp_add + 0u);
                ctx.R4 = Memory.Read32((uint)sp_add + 4u);
                ctx.R5 = Memory.Read32((uint)sp_add + 8u);
                ctx.R6 = Memory.Read32((uint)sp_add + 12u);
                ctx.R7 = Memory.Read32((uint)sp_add + 16u);
                // The last saved word is the return address pushed from R14 on entry. It becomes
                // the jump target instead of being restored into R14.
                target = Memory.Read32((uint)sp_add + 20u);
                Cycles -= CPUTiming.SequentialSaving(sp_add, 6, false);
                // 24 bytes for the six words pushed on entry.
                ctx.R13 = sp_add + 24u;
                Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0) ? true : false);
                // A popped return address equal to the entry R14 is the normal return. Any other
                // value is dispatched below, either to a label in this body or out through an
                // indirect jump.
                if ((target & ~(1u)) != ret)
                {
                    // target_tmp keeps R14 as it stands after the last call and is written back
                    // before leaving through an indirect jump.
                    uint target_tmp = ctx.R14;
                    {
                        // The Thumb bit is cleared so the address matches the even case values
                        // below.
                        uint _ct_t = target & ~(1u);
                        // These nested comparisons are a binary search over the addresses that can
                        // be resumed or jumped to in this body, with each switch as a leaf. Every
                        // new resume label must be added both here and in the pending-resume table
                        // at entry.
                        if (_ct_t <= 33981202u) {
                            if (_ct_t <= 33981008u) {
                                    if (_ct_t <= 33980912u) {
                                    switch (_ct_t) {
                                        case 33980612u: goto L_02068084_RETURN;
                                        case 33980874u: goto L_0206817A_RETURN;
                                        case 33980912u: goto L_020681A0_RETURN;
                                    }
                                } else if (_ct_t <= 33980964u) {
                                    switch (_ct_t) {
                                        case 33980948u: goto L_020681C4_RETURN;
                                        case 33980964u: goto L_020681D4_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33980988u: goto L_020681EC_RETURN;
                                        case 33981008u: goto L_02068200_RETURN;
                                    }
                                }
                                } else {
                                    if (_ct_t <= 33981098u) {
                                    if (_ct_t <= 33981042u) {
                                    switch (_ct_t) {
                                        case 33981018u: goto L_0206820A_RETURN;
                                        case 33981042u: goto L_02068222_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33981074u: goto L_02068242_RETURN;
                                        case 33981098u: goto L_0206825A_RETURN;
                                    }
                                }
                                } else if (_ct_t <= 33981154u) {
                                    switch (_ct_t) {
                                        case 33981126u: goto L_02068276_RETURN;
                                        case 33981154u: goto L_02068292_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33981194u: goto L_020682BA_RETURN;
                                        case 33981202u: goto L_020682C2_RETURN;
                                    }
                                }
                                }
                        } else {
                            if (_ct_t <= 33981508u) {
                                    if (_ct_t <= 33981286u) {
                                    switch (_ct_t) {
                                        case 33981234u: goto L_020682E2_RETURN;
                                        case 33981258u: goto L_020682FA_RETURN;
                                        case 33981286u: goto L_02068316_RETURN;
                                    }
                                } else if (_ct_t <= 33981358u) {
                                    switch (_ct_t) {
                                        case 33981314u: goto L_02068332_RETURN;
                                        case 33981358u: goto L_0206835E_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33981364u: goto L_02068364_RETURN;
                                        case 33981508u: goto L_020683F4_RETURN;
                                    }
                                }
                                } else {
                                    if (_ct_t <= 33981606u) {
                                    if (_ct_t <= 33981572u) {
                                    switch (_ct_t) {
                                        case 33981558u: goto L_0206842E_RETURN;
                                        case 33981572u: goto L_0206843C_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33981596u: goto L_02068454_RETURN;
                                        case 33981606u: goto L_0206845E_RETURN;
                                    }
                                }
                                } else if (_ct_t <= 33981640u) {
                                    switch (_ct_t) {
                                        case 33981614u: goto L_02068466_RETURN;
                                        case 33981640u: goto L_0206847C_RETURN;
                                    }
                                } else {
                                    switch (_ct_t) {
                                        case 33981644u: goto L_0206847E_RETURN;
                                        case 33981664u: goto L_02068490_RETURN;
                                    }
                                }
                                }
                        }
                        // The subtraction is unsigned, so addresses below the start wrap to large
                        // values and fail the test. Only targets from 33980574 up to, but not
                        // including, 33981704 (33980574 + 1130) throw. A target inside the body
                        // that has no case above cannot be entered.
                        if (_ct_t - 33980574u < 1130u) { throw Recomp.JumpError("FUN_0206809C", 33981686u, target); }
                        ctx.R14 = target_tmp;
                    }
                    // Only a popped address outside this routine's range reaches here.
                    // IndirectJump receives it with its Thumb bit, and TailJump then receives the
                    // saved R14 and the entry return address.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, target_tmp, ret);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. Here it takes bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5)), 0xFF);
            return;
        }
    }
  }
}
