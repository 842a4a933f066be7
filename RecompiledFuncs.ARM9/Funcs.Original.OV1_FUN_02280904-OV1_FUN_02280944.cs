/*
 * Runs two guest ARM9 Thumb routines against the shared RecompContext registers, the emulated
 * memory and the scheduler's cycle counter. OV1_FUN_02280904 clears fields of a structure whose
 * base arrives in R0, calls OV1_FUN_02280818 with R0 = 1, then sets a few more fields.
 * OV1_FUN_02280944 fills per-index fields of a structure and calls FUN_02095118 through a halfword
 * jump table, up to twice. Both charge cycles per block, run scheduler events once Sched.Cycles
 * reaches Sched.NextEvent, and can be re-entered mid-body at labelled resume points when Recomp
 * reports a pending resume. Each ends with a plain return when the popped return address matches
 * the entry R14; otherwise it jumps to an internal label or through Recomp.IndirectJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using ARM9L = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;
using CPU = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the structure base in R0; R4, R5 and R6 are saved on the stack and restored before
        /// returning.
        /// </summary>
        public static void OV1_FUN_02280904(RecompContext ctx) {
            Recomp.NoteEntry(36178180u);
            // pending holds the caller's return address without the Thumb bit; the epilogue
            // compares the popped return address with it to decide whether this is an ordinary
            // return.
            var pending = ctx.R14 & ~1u;
            // With a pending resume, execution skips the prologue and continues at the matching
            // label, relying on the registers and stack frame already held in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(36178194u)) goto resume_36178194;
                if (Recomp.TakePendingResume(36178220u)) goto resume_36178220;
            }
            // Each block adds its instruction fetch cost first, then lets HandleEvents run any due
            // events before the block does its own work.
            Sched.Cycles += CPU.FetchCycles(36178176u, 7, true);
            Recomp.NoteBlock(ctx, 36178180u);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 36178180u);
            // Prologue pushes R4, R5, R6 and the return address in R14 as four words below SP;
            // SequentialSaving is subtracted to adjust the cost of that multi-word burst.
            var sp_000 = ctx.R13;
            var sp_001 = sp_000 - 16u;
            Mem.Write32(sp_001, ctx.R4);
            Mem.Write32(sp_001 + 0x4u, ctx.R5);
            Mem.Write32(sp_001 + 0x8u, ctx.R6);
            Mem.Write32(sp_001 + 0xCu, ctx.R14);
            Sched.Cycles -= CPU.SequentialSaving(sp_001, 4, true);
            ctx.R13 = sp_000 - 0x10;
            // R5 keeps the structure base for the whole routine; 0x52 << 2 = 0x148, so the word at
            // base+0x148 is cleared.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x52;
            ctx.R2 = 0x0;
            ctx.R0 = ctx.R0 << 2;
            Mem.Write32(ctx.R5 + ctx.R0, ctx.R2);
            // R4 stays 0 and is the value written by every clear below.
            ctx.R4 = ctx.R2;
// Loop body: with R2 counting 0 to 7, each pass clears the words at base+4*R2 and base+4*R2+0x28,
// so offsets 0x00–0x1C and 0x28–0x44 end up zero.
resume_36178194:
            Sched.Cycles += CPU.FetchCycles(36178176u, 7, true);
            Recomp.NoteBlock(ctx, 36178194u);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 36178194u);
            ctx.R0 = ctx.R2 << 2;
            ctx.R1 = ctx.R5 + ctx.R0;
            Mem.Write32(ctx.R5 + ctx.R0, ctx.R4);
            ctx.R2 = ctx.R2 + 0x1;
            Mem.Write32(ctx.R1 + 0x28, ctx.R4);
            var hw = ctx.R2;
            var hx = hw - 0x8;
            // Compares R2 with 8; N != V is the signed less-than test, so the loop repeats while
            // R2 < 8 and exits after the pass that makes R2 = 8.
            ctx.N = (int)hx < 0;
            ctx.C = hw >= 0x8;
            ctx.V = (int) ((hw ^ 0x8) & (hw ^ hx)) < 0;
            if (ctx.N != ctx.V) {
                Sched.Cycles += CPU.JumpCycles(36178194u, true);
                goto resume_36178194;
            }
            Sched.Cycles += CPU.FetchCycles(36178208u, 6, true);
            ctx.R0 = 0x1;
            // Clears base+0x20 and base+0x48; base+0x24 is not written by this routine.
            Mem.Write32(ctx.R5 + 0x20, ctx.R4);
            Mem.Write32(ctx.R5 + 0x48, ctx.R4);
            // Moves 1 into R6 with N and Z updated; R0, also 1, is the argument to
            // OV1_FUN_02280818.
            var hy = 0x1u;
            ctx.N = (int)hy < 0;
            ctx.Z = hy == 0;
            ctx.R6 = hy;
            Sched.Cycles += CPU.JumpCycles(36177944u, true);
            // R14 gets the resume address plus 1, the set low bit marking a Thumb return;
            // PushActiveCall and PopActiveCall bracket the call so an unwind can find this frame.
            ctx.R14 = 36178221;
            Recomp.PushActiveCall(36178220u);
            Funcs.OV1_FUN_02280818(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this frame cannot take the resume at this address, it
            // returns at once so the unwind keeps moving upward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178220u)) return;
resume_36178220:
            Sched.Cycles += 0x1 + CPU.FetchCycles(36178208u, 10, true) + CPU.FetchCycles(36178240u, 2, true);
            // 0x4b << 2 = 0x12C. R2 = R6 − 2, which is 0xFFFFFFFF when R6 still holds 1, is
            // written to base+0x12C and base+0x128.
            ctx.R0 = 0x4b;
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R6 - 0x2;
            Mem.Write32(ctx.R5 + ctx.R0, ctx.R2);
            ctx.R1 = ctx.R0 - 0x4;
            Mem.Write32(ctx.R5 + ctx.R1, ctx.R2);
            // Stores the low byte of R4 (zero) at base+0x126, reads it back sign-extended and
            // copies it to base+0x125 (0x12C − 7); that subtraction also sets all four flags.
            ctx.R1 = ctx.R0 - 0x6;
            Mem.Write8(ctx.R5 + ctx.R1, (byte)ctx.R4);
            ctx.R1 = (uint)(sbyte)Mem.Read8(ctx.R5 + ctx.R1);
            var io = ctx.R0;
            var ip = io - 0x7;
            ctx.N = (int)ip < 0;
            ctx.Z = ip == 0;
            ctx.C = io >= 0x7;
            ctx.V = (int) ((io ^ 0x7) & (io ^ ip)) < 0;
            ctx.R0 = ip;
            Mem.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            // Epilogue reloads R4–R6 and the return address from the frame, then raises SP by 16
            // to its entry value.
            var iq = ctx.R13;
            var ir = iq;
            ctx.R4 = Mem.Read32(ir);
            ctx.R5 = Mem.Read32(ir + 0x4);
            ctx.R6 = Mem.Read32(ir + 0x8);
            var is_ = Mem.Read32(ir + 0xC);
            Sched.Cycles -= CPU.SequentialSaving(ir, 4, false);
            ctx.R13 = iq + 0x10;
            Sched.Cycles += CPU.JumpCycles(is_, (is_ & 1) != 0);
            // A return address other than the entry R14 is treated as a jump. It goes back to the
            // loop label, throws if it lands elsewhere inside this routine's span, or takes an
            // indirect jump followed by TailJump with the saved R14 and pending.
            if ((is_ & ~1u) != pending) {
                if ((is_ & ~1u) == 36178194u) {
                    goto resume_36178194;
                } else if ((is_ & ~1u) >= 36178182u && (is_ & ~1u) <= 36178242u) {
                    throw Recomp.JumpError("OV1_FUN_02280904", 36178242u, is_);
                }
                var functmp_12478 = ctx.R14;
                Recomp.IndirectJump(ctx, is_);
                Recomp.TailJump(ctx, functmp_12478, pending);
            }
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, following ARM
            // interworking.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((is_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// R0 is a structure base, R1 an index and R2 a selector; the selector is kept at SP+0 and
        /// read on every loop pass. The routine returns 1 in R0.
        /// </summary>
        public static void OV1_FUN_02280944(RecompContext ctx) {
            Recomp.NoteEntry(36178244u);
            var pending = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(36178348u)) goto resume_36178348;
                if (Recomp.TakePendingResume(36178402u)) goto resume_36178402;
                if (Recomp.TakePendingResume(36178426u)) goto resume_36178426;
                if (Recomp.TakePendingResume(36178432u)) goto resume_36178432;
                if (Recomp.TakePendingResume(36178456u)) goto resume_36178456;
                if (Recomp.TakePendingResume(36178464u)) goto resume_36178464;
                if (Recomp.TakePendingResume(36178468u)) goto resume_36178468;
                if (Recomp.TakePendingResume(36178482u)) goto resume_36178482;
                if (Recomp.TakePendingResume(36178512u)) goto resume_36178512;
            }
            // The entry block charges the fetch cost of the whole setup run, up to the loop label,
            // in one step.
            Sched.Cycles += 0x3 + CPU.FetchCycles(36178240u, 14, true) + CPU.FetchCycles(36178272u, 16, true) + CPU.FetchCycles(36178304u, 16, true) + CPU.FetchCycles(36178336u, 6, true);
            Recomp.NoteBlock(ctx, 36178244u);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 36178244u);
            // Pushes R4–R7 and R14 (20 bytes), then reserves 108 more bytes for locals; the
            // selector from R2 becomes the local at SP+0.
            var ix = ctx.R13;
            var iy = ix - 20u;
            Mem.Write32(iy, ctx.R4);
            Mem.Write32(iy + 0x4u, ctx.R5);
            Mem.Write32(iy + 0x8u, ctx.R6);
            Mem.Write32(iy + 0xCu, ctx.R7);
            Mem.Write32(iy + 0x10u, ctx.R14);
            Sched.Cycles -= CPU.SequentialSaving(iy, 5, true);
            ctx.R13 = ix - 20u;
            ctx.R13 = ctx.R13 - 108u;
            Mem.Write32(ctx.R13, ctx.R2);
            // R3 = base and R5 = index; the low byte of the selector is stored at
            // base+index+0x125.
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R1 = ARM9L.Word(ctx.R13);
            // The cycle cost of a word read is charged while the value 0x125 is set directly; the
            // same pattern repeats for the other constants below.
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            ctx.R2 = ctx.R3 + ctx.R5;
            Mem.Write8(ctx.R2 + ctx.R0, (byte)ctx.R1);
            // SP+8 is the loop counter and starts at 0.
            ctx.R0 = 0x0;
            Sched.Cycles += CPU.ReadWordCycles(36178532u);
            ctx.R4 = 0x22827e4;
            Mem.Write32(ctx.R13 + 0x8, ctx.R0);
            // Copies three words from 0x22827e4 to SP+60: two through the paired load and store,
            // the third through R4.
            var iz = ctx.R4;
            var ja = iz;
            ctx.R0 = Mem.Read32(ja);
            ctx.R1 = Mem.Read32(ja + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(ja, 2, false);
            ctx.R4 = iz + 8u;
            ctx.R2 = ctx.R13 + 60u;
            var jb = ctx.R2;
            var jc = jb;
            Mem.Write32(jc, ctx.R0);
            Mem.Write32(jc + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(jc, 2, true);
            ctx.R2 = jb + 8u;
            ctx.R0 = ARM9L.Word(ctx.R4);
            // R4 = 12 × index is an offset with a 12-byte step; R7, set below to base + 4 × index,
            // addresses a word per index.
            ctx.R4 = ctx.R5;
            Mem.Write32(ctx.R2, ctx.R0);
            ctx.R0 = 0xc;
            var prod = ctx.R0 * ctx.R4;
            ctx.R4 = prod;
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            Sched.Cycles += CPU.ReadWordCycles(36178536u);
            ctx.R2 = 0x22827fc;
            // SP+0xC = base + 0x130 (0x125 + 0xb); each call below passes base + 0x130 + 12 ×
            // index in R0.
            ctx.R0 = ctx.R0 + 0xb;
            ctx.R0 = ctx.R3 + ctx.R0;
            Mem.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R0 = ctx.R5 << 2;
            ctx.R7 = ctx.R3 + ctx.R0;
            // Copies three words from 0x22827fc to SP+48, in the same way as the earlier block
            // copy.
            var jd = ctx.R2;
            var je = jd;
            ctx.R0 = Mem.Read32(je);
            ctx.R1 = Mem.Read32(je + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(je, 2, false);
            ctx.R2 = jd + 8u;
            ctx.R6 = ctx.R13 + 48u;
            var jf = ctx.R6;
            var jg = jf;
            Mem.Write32(jg, ctx.R0);
            Mem.Write32(jg + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(jg, 2, true);
            ctx.R6 = jf + 8u;
            ctx.R0 = ARM9L.Word(ctx.R2);
            ctx.R2 = ctx.R13 + 36u;
            Mem.Write32(ctx.R6, ctx.R0);
            // SP+4 = base + 12 × index. Three more words are then copied, from 0x2282814 to SP+36.
            ctx.R0 = ctx.R3 + ctx.R4;
            Sched.Cycles += CPU.ReadWordCycles(36178540u);
            ctx.R3 = 0x2282814;
            Mem.Write32(ctx.R13 + 0x4, ctx.R0);
            var jh = ctx.R3;
            var ji = jh;
            ctx.R0 = Mem.Read32(ji);
            ctx.R1 = Mem.Read32(ji + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(ji, 2, false);
            ctx.R3 = jh + 8u;
            var jj = ctx.R2;
            var jk = jj;
            Mem.Write32(jk, ctx.R0);
            Mem.Write32(jk + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(jk, 2, true);
            ctx.R2 = jj + 8u;
            ctx.R0 = ARM9L.Word(ctx.R3);
            Mem.Write32(ctx.R2, ctx.R0);
            // Offsets kept on the stack: SP+0x20 = 0x128; SP+0x1C = 0x125, then overwritten with
            // 0x134; SP+0x18 = 0x128. R6 is also set to 0x128.
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            ctx.R0 = ctx.R0 + 0x3;
            Mem.Write32(ctx.R13 + 0x20, ctx.R0);
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            Mem.Write32(ctx.R13 + 0x1c, ctx.R0);
            ctx.R0 = ctx.R0 + 0xf;
            Mem.Write32(ctx.R13 + 0x1c, ctx.R0);
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            ctx.R0 = ctx.R0 + 0x3;
            Mem.Write32(ctx.R13 + 0x18, ctx.R0);
            Sched.Cycles += CPU.ReadWordCycles(36178528u);
            ctx.R0 = 0x125;
            ctx.R6 = ctx.R0 + 0x3;
// Loop head: reads the selector from SP+0. A value above 0x11 (unsigned: C set, Z clear) skips
// straight to the counter step with no call or store. Nothing in this routine writes SP+0 after
// entry.
resume_36178348:
            Sched.Cycles += CPU.FetchCycles(36178336u, 3, true);
            Recomp.NoteBlock(ctx, 36178348u);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 36178348u);
            ctx.R0 = ARM9L.Word(ctx.R13);
            var jl = ctx.R0;
            var jm = 0x11u;
            var jn = jl - jm;
            ctx.Z = jn == 0;
            ctx.C = jl >= jm;
            if (ctx.C && !ctx.Z) {
                Sched.Cycles += CPU.JumpCycles(36178512u, true);
                goto resume_36178512;
            }
            Sched.Cycles += CPU.FetchCycles(36178336u, 6, true);
            // Jump table: target = 0x22809c0 + the sign-extended halfword at 0x22809b8 + 2 ×
            // selector + 6; selector 3, for example, reads the halfword at 0x22809c4. Only three
            // targets are accepted, and any other throws SwitchError.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x22809b8;
            ctx.R0 = ARM9L.Halfword(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            var jo = 0x22809c0u + ctx.R0;
            Sched.Cycles += CPU.JumpCycles(jo, true);
            var jp = jo & ~1u;
            switch (jp) {
                case 36178402: goto resume_36178402;
                case 36178432: goto resume_36178432;
                case 36178482: goto resume_36178482;
                default: throw Recomp.SwitchError("OV1_FUN_02280944", 36178364u, jo);
            }
// First case: copies the 12 bytes at SP+60 to SP+96 and calls FUN_02095118 with R0 = base + 0x130
// + 12 × index and R1 = SP+96. The flags from the addition are set before the call.
resume_36178402:
            Sched.Cycles += 0x1 + CPU.FetchCycles(36178400u, 12, true);
            ctx.R3 = ctx.R13 + 60u;
            var jq = ctx.R3;
            var jr = jq;
            ctx.R0 = Mem.Read32(jr);
            ctx.R1 = Mem.Read32(jr + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(jr, 2, false);
            ctx.R3 = jq + 8u;
            ctx.R2 = ctx.R13 + 96u;
            Mem.Write32(ctx.R13 + 0x10, ctx.R2);
            var js = ctx.R2;
            var jt = js;
            Mem.Write32(jt, ctx.R0);
            Mem.Write32(jt + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(jt, 2, true);
            ctx.R2 = js + 8u;
            ctx.R0 = ARM9L.Word(ctx.R3);
            ctx.R1 = ARM9L.Word(ctx.R13 + 0x10);
            Mem.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0xc);
            var ju = ctx.R0;
            var jv = ctx.R4;
            var jw = ju + jv;
            ctx.N = (int)jw < 0;
            ctx.Z = jw == 0;
            ctx.C = jw < ju;
            ctx.V = (int) ((ju ^ jw) & (jv ^ jw)) < 0;
            ctx.R0 = jw;
            Sched.Cycles += CPU.JumpCycles(34165016u, true);
            ctx.R14 = 36178427;
            Recomp.PushActiveCall(36178426u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178426u)) return;
// After the call, stores 0xF at base + 4 × index + 0x128 (R7 + R6), relying on R6 and R7 surviving
// the call.
resume_36178426:
            Sched.Cycles += CPU.FetchCycles(36178400u, 3, true);
            ctx.R0 = 0xf;
            Mem.Write32(ctx.R7 + ctx.R6, ctx.R0);
            Sched.Cycles += CPU.JumpCycles(36178512u, true);
            goto resume_36178512;
// Second case: makes the same call, but with the 12 bytes from SP+48 copied to SP+84 and passed in
// R1.
resume_36178432:
            Sched.Cycles += 0x1 + CPU.FetchCycles(36178432u, 12, true);
            ctx.R3 = ctx.R13 + 48u;
            var jx = ctx.R3;
            var jy = jx;
            ctx.R0 = Mem.Read32(jy);
            ctx.R1 = Mem.Read32(jy + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(jy, 2, false);
            ctx.R3 = jx + 8u;
            ctx.R2 = ctx.R13 + 84u;
            Mem.Write32(ctx.R13 + 0x14, ctx.R2);
            var jz = ctx.R2;
            var ka = jz;
            Mem.Write32(ka, ctx.R0);
            Mem.Write32(ka + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(ka, 2, true);
            ctx.R2 = jz + 8u;
            ctx.R0 = ARM9L.Word(ctx.R3);
            ctx.R1 = ARM9L.Word(ctx.R13 + 0x14);
            Mem.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0xc);
            var kb = ctx.R0;
            var kc = ctx.R4;
            var kd = kb + kc;
            ctx.N = (int)kd < 0;
            ctx.Z = kd == 0;
            ctx.C = kd < kb;
            ctx.V = (int) ((kb ^ kd) & (kc ^ kd)) < 0;
            ctx.R0 = kd;
            Sched.Cycles += CPU.JumpCycles(34165016u, true);
            ctx.R14 = 36178457;
            Recomp.PushActiveCall(36178456u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178456u)) return;
resume_36178456:
            Sched.Cycles += CPU.FetchCycles(36178432u, 2, true);
            // Chooses the value to store from the index: 0xE1 << 12 = 0xE1000 when the index is 0,
            // otherwise 0x14A800.
            var ke = ctx.R5;
            ctx.Z = ke == 0;
            if (ctx.Z) {
                Sched.Cycles += CPU.JumpCycles(36178464u, true);
            } else {
                Sched.Cycles += CPU.FetchCycles(36178432u, 2, true);
                Sched.Cycles += CPU.ReadWordCycles(36178544u);
                ctx.R2 = 0x14a800;
                Sched.Cycles += CPU.JumpCycles(36178468u, true);
                goto resume_36178468;
            }
resume_36178464:
            Sched.Cycles += CPU.FetchCycles(36178464u, 2, true);
            ctx.R2 = 0xE1;
            ctx.R2 = ctx.R2 << 12;
// Writes the chosen value at base + 12 × index + 0x134 (SP+4 plus SP+0x1C), and 0xF at base + 4 ×
// index + 0x128 (R7 plus SP+0x18).
resume_36178468:
            Sched.Cycles += CPU.FetchCycles(36178464u, 7, true);
            ctx.R1 = ARM9L.Word(ctx.R13 + 0x4);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0x1c);
            Mem.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0x18);
            ctx.R1 = 0xf;
            Mem.Write32(ctx.R7 + ctx.R0, ctx.R1);
            Sched.Cycles += CPU.JumpCycles(36178512u, true);
            goto resume_36178512;
// Third case: stores 0xF at base + 4 × index + 0x128 first. It then calls FUN_02095118 with the 12
// bytes from SP+36 copied to SP+72 and passed in R1.
resume_36178482:
            Sched.Cycles += 0x1 + CPU.FetchCycles(36178464u, 7, true) + CPU.FetchCycles(36178496u, 8, true);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0x20);
            ctx.R1 = 0xf;
            ctx.R3 = ctx.R13 + 36u;
            Mem.Write32(ctx.R7 + ctx.R0, ctx.R1);
            ctx.R2 = ctx.R13 + 72u;
            var kf = ctx.R3;
            var kg = kf;
            ctx.R0 = Mem.Read32(kg);
            ctx.R1 = Mem.Read32(kg + 0x4);
            Sched.Cycles -= CPU.SequentialSaving(kg, 2, false);
            ctx.R3 = kf + 8u;
            var kh = ctx.R2;
            ctx.R12 = kh;
            var ki = ctx.R2;
            var kj = ki;
            Mem.Write32(kj, ctx.R0);
            Mem.Write32(kj + 0x4, ctx.R1);
            Sched.Cycles -= CPU.SequentialSaving(kj, 2, true);
            ctx.R2 = ki + 8u;
            ctx.R0 = ARM9L.Word(ctx.R3);
            ctx.R1 = ctx.R12;
            Mem.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0xc);
            var kk = ctx.R0;
            var kl = ctx.R4;
            var km = kk + kl;
            ctx.N = (int)km < 0;
            ctx.Z = km == 0;
            ctx.C = km < kk;
            ctx.V = (int) ((kk ^ km) & (kl ^ km)) < 0;
            ctx.R0 = km;
            Sched.Cycles += CPU.JumpCycles(34165016u, true);
            ctx.R14 = 36178513;
            Recomp.PushActiveCall(36178512u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178512u)) return;
// Loop tail: increments SP+8 and repeats while it is signed-less-than 2, so the body runs twice: 0
// to 1 loops, and 1 to 2 falls through.
resume_36178512:
            Sched.Cycles += CPU.FetchCycles(36178496u, 5, true);
            ctx.R0 = ARM9L.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R0 + 0x1;
            Mem.Write32(ctx.R13 + 0x8, ctx.R0);
            var kn = ctx.R0;
            var ko = 0x2u;
            var kp = kn - ko;
            ctx.N = (int)kp < 0;
            ctx.C = kn >= ko;
            ctx.V = (int) ((kn ^ ko) & (kn ^ kp)) < 0;
            if (ctx.N != ctx.V) {
                Sched.Cycles += CPU.JumpCycles(36178348u, true);
                goto resume_36178348;
            }
            // Returns 1 in R0, frees the 108 bytes of locals, then pops R4–R7 and the return
            // address.
            Sched.Cycles += 0x1 + CPU.FetchCycles(36178496u, 3, true);
            var kq = 0x1u;
            ctx.N = (int)kq < 0;
            ctx.Z = kq == 0;
            ctx.R0 = kq;
            ctx.R13 = ctx.R13 + 108;
            var kr = ctx.R13;
            var ks = kr;
            ctx.R4 = Mem.Read32(ks);
            ctx.R5 = Mem.Read32(ks + 0x4);
            ctx.R6 = Mem.Read32(ks + 0x8);
            ctx.R7 = Mem.Read32(ks + 0xC);
            var kt = Mem.Read32(ks + 0x10);
            Sched.Cycles -= CPU.SequentialSaving(ks, 5, false);
            ctx.R13 = kr + 20u;
            Sched.Cycles += CPU.JumpCycles(kt, (kt & 1) != 0);
            // A mismatched return address is first matched against this routine's labels. An
            // address inside the routine's span with no label throws JumpError, and anything else
            // goes through IndirectJump and TailJump.
            if ((kt & ~1u) != pending) {
                var functmp_28362 = kt & ~1u;
                if (functmp_28362 <= 36178432u) {
                    switch (functmp_28362) {
                        case 36178348: goto resume_36178348;
                        case 36178402: goto resume_36178402;
                        case 36178432: goto resume_36178432;
                        default: break;
                    }
                } else if (functmp_28362 <= 36178468u) {
                    switch (functmp_28362) {
                        case 36178464: goto resume_36178464;
                        case 36178468: goto resume_36178468;
                        default: break;
                    }
                } else if (functmp_28362 == 36178482u) {
                    goto resume_36178482;
                } else if (functmp_28362 == 36178512u) {
                    goto resume_36178512;
                }
                if ((kt & ~1u) >= 36178246u && (kt & ~1u) <= 36178547u) {
                    throw Recomp.JumpError("OV1_FUN_02280944", 36178526u, kt);
                }
                var functmp_28629 = ctx.R14;
                Recomp.IndirectJump(ctx, kt);
                Recomp.TailJump(ctx, functmp_28629, pending);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((kt & 1u) << 5), 0xFF);
        }
    }
}
