/*
 * Runs a Thumb routine on the emulated ARM9 context to fill a structure whose address comes from
 * FUN_020B4BDC, which is called with 2 at the start; FUN_020B4C30 is called with 1 at the end. In
 * between, it stores results of FUN_020C9EE4 and searches an 11-word table for the first entry
 * above one of them. It turns that value into three halfwords through FUN_020187F4 and
 * FUN_020185E8, then rebuilds an array of 30 records, 16 bytes each, at a fixed address. It copies
 * the six records chosen by the incoming R0 into the structure and writes count fields. Each call
 * site can be re-entered after an unwind through the resume table at the top, and cycle counts and
 * event checks follow the emulated timing.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {

    public static partial class Original {
        /// <summary>
        /// Takes the group number in R0; the emulated stack keeps it at [sp], and the function
        /// reads it back three times later. R4 holds the structure pointer for the whole body, and
        /// R1–R7 come back from the stack at exit. Every call below uses the same pattern. R14 gets
        /// the call-site address plus 1, so the callee returns in Thumb state. The site is pushed
        /// as the active call. If an unwind is under way afterward and TryResumeAt does not claim
        /// this site, the method returns at once.
        /// </summary>
        public static void FUN_0207C9E0(RecompContext ctx) {
            Recomp.NoteEntry(34064864u);
            // The entry return address without its Thumb bit; at exit it decides whether the
            // popped PC is an ordinary return or has to be dispatched.
            var thumb = ctx.R14 & ~1u;
            // When resuming after an unwind, each address is tried in order, and the first one
            // TakePendingResume accepts jumps to its label; the list covers every call-return site
            // and every branch target inside the body.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34064874u)) goto L0;
                if (Recomp.TakePendingResume(34064886u)) goto L1;
                if (Recomp.TakePendingResume(34064896u)) goto L2;
                if (Recomp.TakePendingResume(34064910u)) goto L3;
                if (Recomp.TakePendingResume(34064920u)) goto L4;
                if (Recomp.TakePendingResume(34064932u)) goto L5;
                if (Recomp.TakePendingResume(34064934u)) goto L6;
                if (Recomp.TakePendingResume(34064938u)) goto L7;
                if (Recomp.TakePendingResume(34064946u)) goto L8;
                if (Recomp.TakePendingResume(34064956u)) goto L9;
                if (Recomp.TakePendingResume(34064966u)) goto L10;
                if (Recomp.TakePendingResume(34064980u)) goto L11;
                if (Recomp.TakePendingResume(34064988u)) goto L12;
                if (Recomp.TakePendingResume(34065006u)) goto L13;
                if (Recomp.TakePendingResume(34065022u)) goto L14;
                if (Recomp.TakePendingResume(34065050u)) goto L15;
                if (Recomp.TakePendingResume(34065054u)) goto L16;
                if (Recomp.TakePendingResume(34065070u)) goto L17;
                if (Recomp.TakePendingResume(34065082u)) goto L18;
                if (Recomp.TakePendingResume(34065130u)) goto L19;
                if (Recomp.TakePendingResume(34065152u)) goto L20;
                if (Recomp.TakePendingResume(34065156u)) goto L21;
                if (Recomp.TakePendingResume(34065190u)) goto L22;
            }
            // Charges the fetch cost of the entry block, records the block and lets pending
            // scheduler events run before any state is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(34064864u, 5, true);
            Recomp.NoteBlock(ctx, 34064864u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34064864u);
            var sp = ctx.R13;
            // Models a push of eight words, R1–R7 and then R14, just below the incoming stack
            // pointer; the exit reads the same eight slots in the same order.
            var push_base_sp_0x34f0710 = sp - 0x20;
            Memory.Write32(push_base_sp_0x34f0710, ctx.R1);
            Memory.Write32(push_base_sp_0x34f0710 + 0x4, ctx.R2);
            Memory.Write32(push_base_sp_0x34f0710 + 0x8, ctx.R3);
            Memory.Write32(push_base_sp_0x34f0710 + 0xc, ctx.R4);
            Memory.Write32(push_base_sp_0x34f0710 + 0x10, ctx.R5);
            Memory.Write32(push_base_sp_0x34f0710 + 0x14, ctx.R6);
            Memory.Write32(push_base_sp_0x34f0710 + 0x18, ctx.R7);
            Memory.Write32(push_base_sp_0x34f0710 + 0x1c, ctx.R14);
            // The push is charged as one sequential burst, so the saving for sequential access is
            // taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base_sp_0x34f0710, 8, true);
            ctx.R13 = sp - 0x20;
            // The argument overwrites the lowest pushed slot, the one R1 was saved in, so the exit
            // pops this value into R1; the body reads this slot as the group number.
            Memory.Write32(ctx.R13, ctx.R0);
            // Assigning through a local first lets the N and Z flags follow the movs result, 2
            // here, which becomes FUN_020B4BDC's first argument.
            var r0_0x34f0730 = 2u;
            ctx.N = ((int)r0_0x34f0730) < 0;
            ctx.Z = r0_0x34f0730 == 0;
            ctx.R0 = r0_0x34f0730;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294748u, true);
            ctx.R14 = 34064875u;
            Recomp.PushActiveCall(34064874u);
            Funcs.FUN_020B4BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064874u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064864u, 6, true);
            // The adds-with-0 copies FUN_020B4BDC's result into R4 and updates flags; R4 is the
            // base for every structure write until the exit.
            var _binary_0x34f0738_lhs = ctx.R0;
            var _binary_0x34f0738_rhs_after_0x220cc9c = 0u;
            var _binary_0x34f0738_result_after_0x220cc9c = _binary_0x34f0738_lhs + _binary_0x34f0738_rhs_after_0x220cc9c;
            ctx.C = _binary_0x34f0738_result_after_0x220cc9c < _binary_0x34f0738_lhs;
            ctx.V = ((int)((_binary_0x34f0738_lhs ^ _binary_0x34f0738_result_after_0x220cc9c) & (_binary_0x34f0738_rhs_after_0x220cc9c ^ _binary_0x34f0738_result_after_0x220cc9c))) < 0;
            ctx.R4 = _binary_0x34f0738_result_after_0x220cc9c;
            // FUN_020C9EE4 is called with 9 and 0; R5 is cleared now so the table search leaves
            // index 0 if no entry qualifies.
            ctx.R0 = 9;
            ctx.R1 = 0;
            var movs_r5__0_0x34f073e = 0u;
            ctx.N = (int)movs_r5__0_0x34f073e < 0;
            ctx.Z = movs_r5__0_0x34f073e == 0;
            ctx.R5 = movs_r5__0_0x34f073e;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34064887u;
            Recomp.PushActiveCall(34064886u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064886u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064864u, 5, true);
            // The result of the (9, 0) call goes to offset 0 of the structure.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 5;
            var movs_r1__0_0x34f072c = 0u;
            ctx.N = (int)movs_r1__0_0x34f072c < 0;
            ctx.Z = movs_r1__0_0x34f072c == 0;
            ctx.R1 = movs_r1__0_0x34f072c;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34064897u;
            Recomp.PushActiveCall(34064896u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064896u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064896u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065192u);
            // The result of the (5, 0) call is stored both at the fixed address 35256596 and at
            // offset 4; the table search reads its key back from the fixed address.
            ctx.R6 = 35256596u;
            ctx.R1 = 0;
            Memory.Write32(ctx.R6, ctx.R0);
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            var r0_0x34f0710 = 10u;
            ctx.N = ((int)r0_0x34f0710) < 0;
            ctx.Z = r0_0x34f0710 == 0;
            ctx.R0 = r0_0x34f0710;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34064911u;
            Recomp.PushActiveCall(34064910u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064910u)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064896u, 5, true);
            // The result of the (10, 0) call goes to offset 8. The code then sets the search index
            // R1 to 0, loads the key and points R3 at the 11-word table at 34537072 before jumping
            // into the loop test.
            Memory.Write32(ctx.R4 + 0x8, ctx.R0);
            ctx.R1 = 0;
            ctx.R0 = Loads.Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065196u);
            ctx.R3 = 34537072u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34064934u, true);
            goto L6;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064896u, 4, true);
            Recomp.NoteBlock(ctx, 34064920u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34064920u);
            // Loop body: loads table word R1 (R1 × 4 bytes in) and compares it with the key in R0.
            ctx.R2 = ctx.R1 << 2;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            var cmp_r2_r0_0x34f0728_lhs = ctx.R2;
            var cmp_r2_r0_0x34f0728_rhs = ctx.R0;
            var cmp_r2_r0_0x34f0728_result = cmp_r2_r0_0x34f0728_lhs - cmp_r2_r0_0x34f0728_rhs;
            ctx.Z = cmp_r2_r0_0x34f0728_result == 0;
            ctx.C = cmp_r2_r0_0x34f0728_lhs >= cmp_r2_r0_0x34f0728_rhs;
            // C set and Z clear is the unsigned "higher" test. The first entry strictly above the
            // key ends the search with its index in R5. Example: if entries 0 and 1 are not above
            // the key and entry 2 is, R5 becomes 2.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 2, true);
                var add_r5__1_0x34f072c_lhs = ctx.R1;
                var add_r5__1_0x34f072c_rhs = 0u;
                var add_r5__1_0x34f072c_result = add_r5__1_0x34f072c_lhs + add_r5__1_0x34f072c_rhs;
                ctx.V = (int)((add_r5__1_0x34f072c_lhs ^ add_r5__1_0x34f072c_result) & (add_r5__1_0x34f072c_rhs ^ add_r5__1_0x34f072c_result)) < 0;
                ctx.R5 = add_r5__1_0x34f072c_result;
                Scheduler.Cycles += CPUTiming.JumpCycles(34064938u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34064932u, true);
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 1, true);
            ctx.R1 = ctx.R1 + 1;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 2, true);
            var cmp_r1_0xb_0x34f072c_lhs = ctx.R1;
            var cmp_r1_0xb_0x34f072c_rhs = 11u;
            var cmp_r1_0xb_0x34f072c_result = cmp_r1_0xb_0x34f072c_lhs - cmp_r1_0xb_0x34f072c_rhs;
            ctx.N = ((int)cmp_r1_0xb_0x34f072c_result) < 0;
            ctx.V = (int)((cmp_r1_0xb_0x34f072c_lhs ^ cmp_r1_0xb_0x34f072c_rhs) & (cmp_r1_0xb_0x34f072c_lhs ^ cmp_r1_0xb_0x34f072c_result)) < 0;
            // N ≠ V is the signed less-than test, so the body runs for R1 from 0 through 10. If
            // the search runs out, R5 keeps the 0 set earlier.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34064920u, true);
                goto L4;
            }
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 4, true);
            // R1 becomes 250 shifted left by 2, which is 1000; R0 still holds the search key, so
            // FUN_020187F4 gets (key, 1000).
            ctx.R1 = 250;
            var lsls_r7__2 = ctx.R1 << 2;
            ctx.N = (int)lsls_r7__2 < 0;
            ctx.Z = lsls_r7__2 == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = lsls_r7__2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
            ctx.R14 = 34064947u;
            Recomp.PushActiveCall(34064946u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064946u)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 5, true);
            // R1 from FUN_020187F4 is kept in R7 and passed with 100 to FUN_020185E8. R0 of that
            // call is saved in R6. Then R7 is passed with 100 again, and R1 of that second call
            // becomes the new R7.
            ctx.R7 = ctx.R1;
            var movs_r1_r7__0_0x34f0740_lhs = ctx.R7;
            var movs_r1_r7__0_0x34f0740_rhs = 0u;
            var movs_r1_r7__0_0x34f0740_result = movs_r1_r7__0_0x34f0740_lhs + movs_r1_r7__0_0x34f0740_rhs;
            ctx.C = movs_r1_r7__0_0x34f0740_result < movs_r1_r7__0_0x34f0740_lhs;
            ctx.V = (int)((movs_r1_r7__0_0x34f0740_lhs ^ movs_r1_r7__0_0x34f0740_result) & (movs_r1_r7__0_0x34f0740_rhs ^ movs_r1_r7__0_0x34f0740_result)) < 0;
            ctx.R0 = movs_r1_r7__0_0x34f0740_result;
            var movs_r1_0x64_0x34f0700 = 100u;
            ctx.N = (int)movs_r1_0x64_0x34f0700 < 0;
            ctx.Z = movs_r1_0x64_0x34f0700 == 0;
            ctx.R1 = movs_r1_0x64_0x34f0700;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34064957u;
            Recomp.PushActiveCall(34064956u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064956u)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064928u, 2, true) + CPUTiming.FetchCycles(34064960u, 3, true);
            ctx.R6 = ctx.R0;
            var movs_r1_r7__0_0x34f0768_lhs = ctx.R7;
            var movs_r1_r7__0_0x34f0768_rhs = 0u;
            var movs_r1_r7__0_0x34f0768_result = movs_r1_r7__0_0x34f0768_lhs + movs_r1_r7__0_0x34f0768_rhs;
            ctx.C = movs_r1_r7__0_0x34f0768_result < movs_r1_r7__0_0x34f0768_lhs;
            ctx.V = (int)((movs_r1_r7__0_0x34f0768_lhs ^ movs_r1_r7__0_0x34f0768_result) & (movs_r1_r7__0_0x34f0768_rhs ^ movs_r1_r7__0_0x34f0768_result)) < 0;
            ctx.R0 = movs_r1_r7__0_0x34f0768_result;
            var movs_r1_0x64_0x34f0750 = 100u;
            ctx.N = (int)movs_r1_0x64_0x34f0750 < 0;
            ctx.Z = movs_r1_0x64_0x34f0750 == 0;
            ctx.R1 = movs_r1_0x64_0x34f0750;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34064967u;
            Recomp.PushActiveCall(34064966u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064966u)) return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064960u, 7, true);
            ctx.R7 = ctx.R1;
            // Offset 0x10 gets the search index. Offset 0xc gets R6, from the first 100 call. A
            // third FUN_020185E8 call, on R7 and 10, supplies offset 0xe. Each value is cut to its
            // low 16 bits.
            Memory.Write16(ctx.R4 + 0x10, unchecked((ushort)ctx.R5));
            var movs_r0_r7__0_0x34f0770_lhs = ctx.R7;
            var movs_r0_r7__0_0x34f0770_rhs = 0u;
            var movs_r0_r7__0_0x34f0770_result = movs_r0_r7__0_0x34f0770_lhs + movs_r0_r7__0_0x34f0770_rhs;
            ctx.C = movs_r0_r7__0_0x34f0770_result < movs_r0_r7__0_0x34f0770_lhs;
            ctx.V = (int)((movs_r0_r7__0_0x34f0770_lhs ^ movs_r0_r7__0_0x34f0770_result) & (movs_r0_r7__0_0x34f0770_rhs ^ movs_r0_r7__0_0x34f0770_result)) < 0;
            ctx.R0 = movs_r0_r7__0_0x34f0770_result;
            var movs_r1_0xa_0x34f0768 = 10u;
            ctx.N = (int)movs_r1_0xa_0x34f0768 < 0;
            ctx.Z = movs_r1_0xa_0x34f0768 == 0;
            ctx.R1 = movs_r1_0xa_0x34f0768;
            Memory.Write16(ctx.R4 + 0xc, unchecked((ushort)ctx.R6));
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34064981u;
            Recomp.PushActiveCall(34064980u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34064980u)) return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064960u, 4, true);
            // R1 points at the record array at 35277320. R6 = 0 serves as the fill value for the
            // clearing loop and as the starting count for the fill loop.
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065200u);
            ctx.R1 = 35277320u;
            Memory.Write16(ctx.R4 + 0xe, unchecked((ushort)ctx.R0));
            ctx.R6 = ctx.R3;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064960u, 2, true) + CPUTiming.FetchCycles(34064992u, 6, true);
            Recomp.NoteBlock(ctx, 34064988u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34064988u);
            // For R3 from 0 to 29, clears the words at +0, +4 and +8 of record R3 (R3 × 16 bytes
            // in); the last word of each record is not written.
            ctx.R0 = ctx.R3 << 4;
            ctx.R2 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            Memory.Write32(ctx.R2 + 0x4, ctx.R6);
            ctx.R3 = ctx.R3 + 1;
            Memory.Write32(ctx.R2 + 0x8, ctx.R6);
            var cmp_r3__30_0x34f0750_lhs = ctx.R3;
            var cmp_r3__30_0x34f0750_rhs = 30u;
            var cmp_r3__30_0x34f0750_result = cmp_r3__30_0x34f0750_lhs - cmp_r3__30_0x34f0750_rhs;
            ctx.N = ((int)cmp_r3__30_0x34f0750_result) < 0;
            ctx.V = (int)((cmp_r3__30_0x34f0750_lhs ^ cmp_r3__30_0x34f0750_rhs) & (cmp_r3__30_0x34f0750_lhs ^ cmp_r3__30_0x34f0750_result)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34064988u, true);
                goto L12;
            }
            // R5 = 0 starts the fill loop, and R6 stays 0 until some record is accepted.
            Scheduler.Cycles += CPUTiming.FetchCycles(34064992u, 1, true);
            ctx.R5 = ctx.R6;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064992u, 8, true);
            Recomp.NoteBlock(ctx, 34065006u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34065006u);
            // For index R5, R7 is byte R5 of the table at 34536612. R7 − 1 is parked at [sp+4] and
            // passed with 11 to FUN_020C9EE4. A zero byte wraps this to 0xFFFFFFFF.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065204u);
            ctx.R0 = 34536612u;
            ctx.R7 = Memory.Read8(ctx.R0 + ctx.R5);
            var subs_r0_r7__1_0x34f0768_lhs = ctx.R7;
            var subs_r0_r7__1_0x34f0768_rhs = 1u;
            var subs_r0_r7__1_0x34f0768_result = subs_r0_r7__1_0x34f0768_lhs - subs_r0_r7__1_0x34f0768_rhs;
            ctx.C = subs_r0_r7__1_0x34f0768_lhs >= subs_r0_r7__1_0x34f0768_rhs;
            ctx.V = (int)((subs_r0_r7__1_0x34f0768_lhs ^ subs_r0_r7__1_0x34f0768_rhs) & (subs_r0_r7__1_0x34f0768_lhs ^ subs_r0_r7__1_0x34f0768_result)) < 0;
            ctx.R0 = subs_r0_r7__1_0x34f0768_result;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            var r0_0xb_0x34f0770 = 11u;
            ctx.N = ((int)r0_0xb_0x34f0770) < 0;
            ctx.Z = r0_0xb_0x34f0770 == 0;
            ctx.R0 = r0_0xb_0x34f0770;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34065023u;
            Recomp.PushActiveCall(34065022u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065022u)) return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34064992u, 1, true) + CPUTiming.FetchCycles(34065024u, 1, true);
            // A zero result skips the index, leaving its record cleared and R6 unchanged.
            var cmp_r0__0_0x34f0768 = ctx.R0;
            ctx.Z = cmp_r0__0_0x34f0768 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34065054u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34065024u, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065200u);
            // R6 briefly holds the record's address. Word 0 gets the byte. Word 1 gets the word at
            // 34498032 + byte × 16. Word 2 gets a second (11, byte − 1) call result.
            ctx.R0 = 35277320u;
            ctx.R1 = ctx.R5 << 4;
            var sum_r6_stack160_0x34f07a0_lhs = ctx.R0;
            var sum_r6_stack160_0x34f07a0_rhs = ctx.R1;
            var sum_r6_stack160_0x34f07a0_result = sum_r6_stack160_0x34f07a0_lhs + sum_r6_stack160_0x34f07a0_rhs;
            ctx.V = (int)((sum_r6_stack160_0x34f07a0_lhs ^ sum_r6_stack160_0x34f07a0_result) & (sum_r6_stack160_0x34f07a0_rhs ^ sum_r6_stack160_0x34f07a0_result)) < 0;
            ctx.R6 = sum_r6_stack160_0x34f07a0_result;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065208u);
            ctx.R0 = 34498032u;
            var lsls_r1_r7__4_0x34f0728 = ctx.R7 << 4;
            ctx.C = (ctx.R7 & 0x10000000) != 0;
            ctx.R1 = lsls_r1_r7__4_0x34f0728;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            Memory.Write32(ctx.R6 + 0x4, ctx.R0);
            var r0_0xb_0x34f07a4 = 11u;
            ctx.N = ((int)r0_0xb_0x34f07a4) < 0;
            ctx.Z = r0_0xb_0x34f07a4 == 0;
            ctx.R0 = r0_0xb_0x34f07a4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34065051u;
            Recomp.PushActiveCall(34065050u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065050u)) return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065024u, 2, true);
            Memory.Write32(ctx.R6 + 0x8, ctx.R0);
            // R6 becomes the accepted index plus one, so after the loop it is one past the last
            // accepted record, or 0. Example: accepting 0, 3 and 7 leaves 8.
            ctx.R6 = ctx.R5 + 1;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065024u, 1, true) + CPUTiming.FetchCycles(34065056u, 2, true);
            // Advances to the next table byte; the signed test keeps the loop running while R5 <
            // 30.
            ctx.R5 = ctx.R5 + 1;
            var cmp_r5__30_0x34f07a4_lhs = ctx.R5;
            var cmp_r5__30_0x34f07a4_rhs = 30u;
            var cmp_r5__30_0x34f07a4_result = cmp_r5__30_0x34f07a4_lhs - cmp_r5__30_0x34f07a4_rhs;
            ctx.N = ((int)cmp_r5__30_0x34f07a4_result) < 0;
            ctx.V = (int)((cmp_r5__30_0x34f07a4_lhs ^ cmp_r5__30_0x34f07a4_rhs) & (cmp_r5__30_0x34f07a4_lhs ^ cmp_r5__30_0x34f07a4_result)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34065006u, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34065056u, 5, true);
            // FUN_020185E8 gets R6 − 1 and 6; when no record was accepted, R6 − 1 wraps to
            // 0xFFFFFFFF. R5 = 6 is kept as the multiplier for the next step.
            var subs_r0_r6__1_0x34f0768_lhs = ctx.R6;
            var subs_r0_r6__1_0x34f0768_rhs = 1u;
            var subs_r0_r6__1_0x34f0768_result = subs_r0_r6__1_0x34f0768_lhs - subs_r0_r6__1_0x34f0768_rhs;
            ctx.C = subs_r0_r6__1_0x34f0768_lhs >= subs_r0_r6__1_0x34f0768_rhs;
            ctx.V = (int)((subs_r0_r6__1_0x34f0768_lhs ^ subs_r0_r6__1_0x34f0768_rhs) & (subs_r0_r6__1_0x34f0768_lhs ^ subs_r0_r6__1_0x34f0768_result)) < 0;
            ctx.R0 = subs_r0_r6__1_0x34f0768_result;
            ctx.R1 = 6;
            var movs_r5__6_0x34f07a4 = 6u;
            ctx.N = (int)movs_r5__6_0x34f07a4 < 0;
            ctx.Z = movs_r5__6_0x34f07a4 == 0;
            ctx.R5 = movs_r5__6_0x34f07a4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34065071u;
            Recomp.PushActiveCall(34065070u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065070u)) return;
        // The call's R0 result is stored at 35276784 + 112, the value the argument is compared
        // with below. R7 = 0 is the default slot count.
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065056u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065212u);
            ctx.R1 = 35276784u;
            ctx.R7 = 0;
            Memory.Write32(ctx.R1 + 112, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R3 = 0;
            // R5 = group × 6 is the first record index copied. Example: group 2 copies records 12
            // to 17.
            var muls_r5_r0_0x34f0768 = ctx.R0 * ctx.R5;
            ctx.R5 = muls_r5_r0_0x34f0768;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065056u, 3, true) + CPUTiming.FetchCycles(34065088u, 16, true) + CPUTiming.FetchCycles(34065120u, 2, true);
            Recomp.NoteBlock(ctx, 34065082u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34065082u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065200u);
            ctx.R0 = 35277320u;
            ctx.R6 = ctx.R5 << 4;
            ctx.R2 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R3 << 1;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R12 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065200u);
            ctx.R0 = 35277320u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R6);
            ctx.R0 = ctx.R12;
            Memory.Write16(ctx.R0 + 0x14, unchecked((ushort)ctx.R1));
            ctx.R0 = ctx.R3 << 2;
            ctx.R1 = Loads.Word(ctx.R2 + 0x4);
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R0 + 32, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R2 + 0x8);
            ctx.R1 = ctx.R12;
            Memory.Write16(ctx.R1 + 0x38, unchecked((ushort)ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065200u);
            ctx.R0 = 35277320u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            var cmp_r0__0_0x34f07a0 = ctx.R0;
            ctx.Z = cmp_r0__0_0x34f07a0 == 0;
            // If word 0 is nonzero, R7 becomes R3 + 1, sign-extended from 16 bits, which for 1–6
            // is just the value. R7 ends one past the last non-empty slot. Example: non-empty
            // slots 0 and 2 give 3.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34065130u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34065120u, 3, true);
                ctx.R0 = ctx.R3 + 1;
                var lsls_r0_r0__16 = ctx.R0 << 16;
                ctx.R0 = lsls_r0_r0__16;
                ctx.R7 = unchecked((uint)(((int)ctx.R0) >> 16));
            }
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065120u, 4, true);
            ctx.R3 = ctx.R3 + 1;
            ctx.R5 = ctx.R5 + 1;
            var cmp_r3__6_0x34f07a4_lhs = ctx.R3;
            var cmp_r3__6_0x34f07a4_rhs = 6u;
            var cmp_r3__6_0x34f07a4_result = cmp_r3__6_0x34f07a4_lhs - cmp_r3__6_0x34f07a4_rhs;
            ctx.N = ((int)cmp_r3__6_0x34f07a4_result) < 0;
            ctx.V = (int)((cmp_r3__6_0x34f07a4_lhs ^ cmp_r3__6_0x34f07a4_rhs) & (cmp_r3__6_0x34f07a4_lhs ^ cmp_r3__6_0x34f07a4_result)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34065082u, true);
                goto L18;
            }
            // The group number is compared with the value stored at 35276784 + 112. If they match,
            // offset 0x12 gets the counted R7; otherwise it gets 6.
            Scheduler.Cycles += CPUTiming.FetchCycles(34065120u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065212u);
            ctx.R0 = 35276784u;
            ctx.R1 = Loads.Word(ctx.R0 + 112);
            ctx.R0 = Loads.Word(ctx.R13);
            var cmp_r0_r1_0x34f0790_lhs = ctx.R0;
            var cmp_r0_r1_0x34f0790_rhs = ctx.R1;
            var cmp_r0_r1_0x34f0790_result = cmp_r0_r1_0x34f0790_lhs - cmp_r0_r1_0x34f0790_rhs;
            ctx.Z = cmp_r0_r1_0x34f0790_result == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34065152u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34065120u, 2, true);
                Memory.Write16(ctx.R4 + 0x12, unchecked((ushort)ctx.R7));
                Scheduler.Cycles += CPUTiming.JumpCycles(34065156u, true);
                goto L21;
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065152u, 2, true);
            ctx.R0 = 6;
            Memory.Write16(ctx.R4 + 0x12, unchecked((ushort)ctx.R0));
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34065152u, 14, true) + CPUTiming.FetchCycles(34065184u, 3, true);
            // Group + 1 is cut to its low 8 bits and stored at offset 0xb0. Example: group 255
            // gives 256, so 0 is written.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 1;
            var lsls_r1_r0_0x18_0x34f0768___ = ctx.R0 << 24;
            ctx.R0 = lsls_r1_r0_0x18_0x34f0768___;
            ctx.R1 = ctx.R0 >> 24;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb0;
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34065212u);
            ctx.R0 = 35276784u;
            // R4 is moved to offset 0xb2, where the stored value + 1, cut the same way, is
            // written; R4 itself is restored by the pop.
            ctx.R4 = ctx.R4 + 0xb2;
            ctx.R0 = Loads.Word(ctx.R0 + 112);
            var sum_r1_r0_0x34f07e0_lhs = ctx.R0;
            var sum_r1_r0_0x34f07e0_rhs = 1u;
            var sum_r1_r0_0x34f07e0_result = sum_r1_r0_0x34f07e0_lhs + sum_r1_r0_0x34f07e0_rhs;
            ctx.V = (int)((sum_r1_r0_0x34f07e0_lhs ^ sum_r1_r0_0x34f07e0_result) & (sum_r1_r0_0x34f07e0_rhs ^ sum_r1_r0_0x34f07e0_result)) < 0;
            ctx.R0 = sum_r1_r0_0x34f07e0_result;
            var lsls_r1_r0_0x18_0x34f0788___ = ctx.R0 << 24;
            ctx.R0 = lsls_r1_r0_0x18_0x34f0788___;
            var lsrs_r1__24 = ctx.R0 >> 24;
            ctx.C = (ctx.R0 & 0x800000) != 0;
            ctx.R0 = lsrs_r1__24;
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R0));
            // FUN_020B4C30 is called with 1, mirroring the opening call with 2.
            var movs_r0_0x1_0x34f0794 = 1u;
            ctx.N = (int)movs_r0_0x1_0x34f0794 < 0;
            ctx.Z = movs_r0_0x1_0x34f0794 == 0;
            ctx.R0 = movs_r0_0x1_0x34f0794;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294832u, true);
            ctx.R14 = 34065191u;
            Recomp.PushActiveCall(34065190u);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065190u)) return;
        L22:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34065184u, 1, true);
            uint cpu_pop_sp_0x34f0788 = ctx.R13;
            ctx.R1 = Memory.Read32(cpu_pop_sp_0x34f0788);
            ctx.R2 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x4);
            ctx.R3 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x8);
            ctx.R4 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0xc);
            ctx.R5 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x10);
            ctx.R6 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x14);
            ctx.R7 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x18);
            var pop_pc_sp_0x34f0788 = Memory.Read32(cpu_pop_sp_0x34f0788 + 0x1c);
            // The pop is a sequential burst like the push, so its saving is taken back off the
            // cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cpu_pop_sp_0x34f0788, 8, false);
            ctx.R13 = cpu_pop_sp_0x34f0788 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_pc_sp_0x34f0788, (pop_pc_sp_0x34f0788 & 1u) != 0);
            // A popped address that differs from the entry return address is matched against the
            // in-body branch targets and jumped to locally.
            if ((pop_pc_sp_0x34f0788 & ~1u) != thumb) {
                var local_target = pop_pc_sp_0x34f0788 & ~1u;
                switch (local_target) {
                    case 34064920u: goto L4;
                    case 34064932u: goto L5;
                    case 34064934u: goto L6;
                    case 34064938u: goto L7;
                    case 34064988u: goto L12;
                    case 34065006u: goto L13;
                    case 34065054u: goto L16;
                    case 34065082u: goto L18;
                    case 34065130u: goto L19;
                    case 34065152u: goto L20;
                    case 34065156u: goto L21;
                }
                // Unsigned subtraction makes this true only for 34064866 through 34065215. Any
                // other address inside that span raises JumpError. Addresses below the start wrap
                // to large values and fall through. Those, like addresses above it, go to
                // IndirectJump; TailJump then gets R14 as it was before the jump, together with
                // the entry return address.
                if (local_target - 34064866u < 350u) throw Recomp.JumpError("FUN_0207C9E0", 34065190u, pop_pc_sp_0x34f0788);
                var post = ctx.R14;
                Recomp.IndirectJump(ctx, pop_pc_sp_0x34f0788);
                Recomp.TailJump(ctx, post, thumb);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop_pc_sp_0x34f0788 & 1u) << 5), 255);
        }
    }
}
