/*
 * Four guest Thumb functions are emulated here against a RecompContext register set, guest memory
 * and a cycle-counting scheduler. Each one follows the same pattern: it records its entry, jumps
 * to a label if a resume is pending for one of its call sites, charges fetch cycles and runs due
 * scheduler events, and then runs its body. It ends by popping or reading its return address and
 * comparing it with the entry LR. Calls to other guest functions set R14 to a Thumb return address
 * and are wrapped in PushActiveCall/PopActiveCall. After each call the function returns at once if
 * an unwind cannot resume at that address. FUN_0202BFC0 uses FUN_0202C06C as one of its helpers,
 * while FUN_0202BF98 and FUN_0202C05C work on their own object pointer in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and stores the constant 0x020FADF8 in its first word. It
        /// passes the words at offsets 52 and 48 to two helpers, then passes the object itself to
        /// two more, and returns the object in R0. R4 carries the object across the calls, so it is
        /// pushed together with LR on entry and restored at the end.
        /// </summary>
        public static void FUN_0202BF98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202BF98);
            // This is the entry LR with the Thumb bit cleared. The epilogue compares the popped
            // return address against it to choose between a plain return and an indirect jump.
            var sra = ctx.R14 & ~1u;
            // When a resume is pending, execution skips the prologue and continues right after the
            // call whose return address matches. The stack frame already exists from the first
            // pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202BFA6)) goto L_0202BFA6;
                if (Recomp.TakePendingResume(0x0202BFAC)) goto L_0202BFAC;
                if (Recomp.TakePendingResume(0x0202BFB2)) goto L_0202BFB2;
                if (Recomp.TakePendingResume(0x0202BFB8)) goto L_0202BFB8;
            }
            // Fetch cycles for the code before the first call are charged up front, so the event
            // check below sees them before the body touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BF80, 1 + 1 + 1 + 1, true) + CPUTiming.FetchCycles(0x0202BFA0, 1 + 1 + 1, true);
            Recomp.NoteBlock(ctx, 0x0202BF98);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202BF98);
            var sp = ctx.R13;
            // Push {R4, LR}. Both words are written below SP before SP moves, and SequentialSaving
            // refunds the cheaper sequential access of the two-word burst.
            var tmp = sp-8;
            Memory.Write32(tmp, ctx.R4);
            Memory.Write32(tmp+4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 2, true);
            ctx.R13 -= 8;
            var @in1_11720 = ctx.R0;
            var @in2_11721 = 0u;
            var rd_11721 = @in1_11720+@in2_11721;
            // These are the flags of a Thumb add of zero. N and Z follow the value, while C and V
            // always come out false because the result equals the input. For example, 0x80000000
            // gives N=1, Z=0, C=0, V=0.
            ctx.N = ((int)rd_11721<0); ctx.Z=(rd_11721==0); ctx.C=(rd_11721<@in1_11720); ctx.V=((int)((@in1_11720^rd_11721)&(@in2_11721^rd_11721))<0); ctx.R4=rd_11721;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BFBC);
            ctx.R0 = 0x020FADF8;
            // The object's first word is overwritten with the constant before any helper runs.
            Memory.Write32(ctx.R4,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364C, true);
            // Bit 0 set marks the return address as Thumb. The value minus one is the resume label
            // checked after the call.
            ctx.R14 = 0x0202BFA7;
            Recomp.PushActiveCall(0x0202BFA6);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume here, this frame returns at once
            // and leaves the rest to the unwinder.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BFA6)) return;
        L_0202BFA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFA0, 1 + 1 + 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202BFAD;
            Recomp.PushActiveCall(0x0202BFAC);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BFAC)) return;
        L_0202BFAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFA0, 1 + 1 + 1, true);
            // R0 is reloaded from R4 because the previous call is free to change R0.
            var @in1_11727 = ctx.R4;
            var @in2_11728 = 0u;
            var rd_11728 = @in1_11727+@in2_11728;
            ctx.N = ((int)rd_11728<0); ctx.Z=(rd_11728==0); ctx.C=(rd_11728<@in1_11727); ctx.V=((int)((@in1_11727^rd_11728)&(@in2_11728^rd_11728))<0); ctx.R0=rd_11728;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            ctx.R14 = 0x0202BFB3;
            Recomp.PushActiveCall(0x0202BFB2);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BFB2)) return;
        L_0202BFB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFA0, 1 + 1 + 1, true);
            var @in1_11733 = ctx.R4;
            var @in2_11734 = 0u;
            var rd_11734 = @in1_11733+@in2_11734;
            ctx.N = ((int)rd_11734<0); ctx.Z=(rd_11734==0); ctx.C=(rd_11734<@in1_11733); ctx.V=((int)((@in1_11733^rd_11734)&(@in2_11734^rd_11734))<0); ctx.R0=rd_11734;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x0202BFB9;
            Recomp.PushActiveCall(0x0202BFB8);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BFB8)) return;
        L_0202BFB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFA0, 1 + 1, true) + 1;
            var @in1_11739 = ctx.R4;
            var @in2_11740 = 0u;
            var rd_11740 = @in1_11739+@in2_11740;
            // The object pointer becomes the return value.
            ctx.N = ((int)rd_11740<0); ctx.Z=(rd_11740==0); ctx.C=(rd_11740<@in1_11739); ctx.V=((int)((@in1_11739^rd_11740)&(@in2_11740^rd_11740))<0); ctx.R0=rd_11740;
            var sp_11741 = ctx.R13;
            var tmp_11741 = sp_11741;
            // Pop {R4, PC}. R4 gets the caller's value back, and the saved LR becomes the return
            // target.
            ctx.R4 = Memory.Read32(tmp_11741);
            var r14_11741 = Memory.Read32(tmp_11741+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11741, 2, false);
            ctx.R13 = sp_11741 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_11741, (r14_11741 & 1) != 0);
            // A popped address that differs from the entry LR is handed to IndirectJump. TailJump
            // then brings control back toward the entry caller.
            if ((r14_11741 & ~1u) != sra)
            {
                // Unsigned subtraction folds both bounds into one test, so any target inside this
                // function's own body counts as an error here, since it has no labels to resume
                // at. For example, 0x0202BF90 wraps to 0xFFFFFFF6 and is not flagged.
                if ((r14_11741 & ~1u) - 0x0202BF9A < (0x0202BFC0 - 0x0202BF9A))
                    throw Recomp.JumpError("FUN_0202BF98", 0x0202BFBA, r14_11741);
                var ret = ctx.R14;
                Recomp.IndirectJump(ctx, r14_11741);
                Recomp.TailJump(ctx, ret, sra);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_11741&1u)<<5), 0xFF);
        }

        /// <summary>
        /// Keeps the object in R5 and goes straight to the epilogue unless byte 2 of both the
        /// buffer at offset 48 and the buffer at offset 52 is nonzero. Otherwise it calls the
        /// function stored 40 bytes into the table named by the object's first word, then copies
        /// three words from the pointer it returns. Those words and some fixed values are written
        /// to memory-mapped addresses. It then calls helpers with fields of the object and finally
        /// calls FUN_0202C11C on the block at offset 60.
        /// </summary>
        public static void FUN_0202BFC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202BFC0);
            var sra = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202BFDC)) goto L_0202BFDC;
                if (Recomp.TakePendingResume(0x0202C016)) goto L_0202C016;
                if (Recomp.TakePendingResume(0x0202C01C)) goto L_0202C01C;
                if (Recomp.TakePendingResume(0x0202C024)) goto L_0202C024;
                if (Recomp.TakePendingResume(0x0202C03A)) goto L_0202C03A;
                if (Recomp.TakePendingResume(0x0202C04C)) goto L_0202C04C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFC0, 1 + 1 + 1 + 1 + 1 + 1 + 1, true);
            Recomp.NoteBlock(ctx, 0x0202BFC0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202BFC0);
            var sp = ctx.R13;
            // Push {R1-R7, LR}, which is eight words or 32 bytes. The slots for R1-R3 later serve
            // as scratch for the copied words, so after the indirect call R1-R3 come back holding
            // those words rather than the caller's values.
            var tmp = sp-32;
            Memory.Write32(tmp, ctx.R1);
            Memory.Write32(tmp+4, ctx.R2);
            Memory.Write32(tmp+8, ctx.R3);
            Memory.Write32(tmp+12, ctx.R4);
            Memory.Write32(tmp+16, ctx.R5);
            Memory.Write32(tmp+20, ctx.R6);
            Memory.Write32(tmp+24, ctx.R7);
            Memory.Write32(tmp+28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 8, true);
            ctx.R13 -= 32;
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 48);
            ctx.R4 = 2;
            // R4 = 2 is the byte index here and is shifted later to build an output value. Any
            // nonzero byte, including 0x80 to 0xFF after sign extension, passes the zero test.
            ctx.R1 = unchecked((uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R4)));
            var @in1_11744 = ctx.R1;
            var @in2_11745 = 0u;
            var rd_11745 = @in1_11744-@in2_11745;
            ctx.N = ((int)rd_11745<0); ctx.Z=(rd_11745==0); ctx.C=(@in1_11744>=@in2_11745); ctx.V=((int)((@in1_11744^@in2_11745)&(@in1_11744^rd_11745))<0);
            // A zero byte skips all the work, and the epilogue restores every saved register
            // unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C04C, true);
                goto L_0202C04C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFC0, 1 + 1 + 1 + 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 52);
            ctx.R1 = unchecked((uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R4)));
            var @in1_11750 = ctx.R1;
            var @in2_11751 = 0u;
            var rd_11751 = @in1_11750-@in2_11751;
            ctx.N = ((int)rd_11751<0); ctx.Z=(rd_11751==0); ctx.C=(@in1_11750>=@in2_11751); ctx.V=((int)((@in1_11750^@in2_11751)&(@in1_11750^rd_11751))<0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C04C, true);
                goto L_0202C04C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFC0, 1 + 1 + 1, true);
            // R0 still holds the object, so this reads its first word and then the pointer 40
            // bytes into that table. LookupFunc maps the guest address to a callable, and bit 0 of
            // the address selects Thumb timing.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            var funcp = ctx.R1;
            ctx.R14 = 0x0202BFDD;
            Scheduler.Cycles += CPUTiming.JumpCycles(funcp, (funcp & 1) != 0);
            ctx.R14 = 0x0202BFDD;
            Recomp.LookupFunc(funcp)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BFDC)) return;
        L_0202BFDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BFC0, 1 + 1, true) + 1 + CPUTiming.FetchCycles(0x0202BFE0, 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1, true) + CPUTiming.FetchCycles(0x0202C000, 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1, true);
            // The called function returns a pointer in R0. Its first two words are copied by a
            // load/store-multiple pair that advances R3 and R2 by 8 each, and the third word by a
            // plain load and store.
            ctx.R3 = ctx.R0;
            var sp_11778 = ctx.R3;
            var tmp_11778 = sp_11778;
            ctx.R0 = Memory.Read32(tmp_11778);
            ctx.R1 = Memory.Read32(tmp_11778+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11778, 2, false);
            ctx.R3 = sp_11778 + 8;
            ctx.R2 = ctx.R13;
            var sp_11779 = ctx.R2;
            var tmp_11779 = sp_11779;
            Memory.Write32(tmp_11779, ctx.R0);
            Memory.Write32(tmp_11779+4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11779, 2, true);
            ctx.R2 = sp_11779 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C050);
            // R7 keeps this base address for the later store at base+44, which is 0x4000480.
            ctx.R7 = 0x4000454;
            Memory.Write32(ctx.R2,ctx.R0);
            ctx.R6 = 0;
            Memory.Write32(ctx.R7,ctx.R6);
            ctx.R1 = ctx.R7;
            ctx.R0 = Loads.Word(ctx.R13);
            // All three copied words go to the same address, base+28, in order; the destination
            // never advances.
            ctx.R1 = ctx.R1 + 28;
            Memory.Write32(ctx.R1,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write32(ctx.R1,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R1,ctx.R0);
            ctx.R1 = ctx.R7;
            // With R4 = 2 this gives 2 << 18 = 0x80000, which is written twice to base+24.
            ctx.R0 = ctx.R4 << 18;
            ctx.R1 = ctx.R1 + 24;
            Memory.Write32(ctx.R1,ctx.R0);
            Memory.Write32(ctx.R1,ctx.R0);
            // 0x4000454 >> 14 gives 0x1000, and this is the third value written to base+24.
            ctx.R0 = ctx.R7 >> 14;
            Memory.Write32(ctx.R1,ctx.R0);
            ctx.R0 = ctx.R5;
            // These are the arguments for FUN_0202C06C: object+120 and R1 = 0. C and V come from
            // the add, while N and Z come from the move of zero.
            var @in1_11801 = ctx.R0;
            var @in2_11802 = 120u;
            var rd_11802 = @in1_11801+@in2_11802;
            ctx.C=(rd_11802<@in1_11801); ctx.V=((int)((@in1_11801^rd_11802)&(@in2_11802^rd_11802))<0); ctx.R0=rd_11802;
            var @in1_11805 = 0u;
            ctx.N = ((int)@in1_11805<0); ctx.Z=(@in1_11805==0);
            ctx.R1 = @in1_11805;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C06C, true);
            ctx.R14 = 0x0202C017;
            Recomp.PushActiveCall(0x0202C016);
            Funcs.FUN_0202C06C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C016)) return;
        L_0202C016:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C000, 1 + 1 + 1, true);
            // The buffer tested at offset 48 goes to FUN_0202C0A0. The one at offset 52 then goes
            // to FUN_0202C0F0 together with the halfword at offset 58.
            ctx.R0 = Loads.Word(ctx.R5 + 48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C0A0, true);
            ctx.R14 = 0x0202C01D;
            Recomp.PushActiveCall(0x0202C01C);
            Funcs.FUN_0202C0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C01C)) return;
        L_0202C01C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C000, 1 + 1, true) + CPUTiming.FetchCycles(0x0202C020, 1 + 1, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 58);
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C0F0, true);
            ctx.R14 = 0x0202C025;
            Recomp.PushActiveCall(0x0202C024);
            Funcs.FUN_0202C0F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C024)) return;
        L_0202C024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C020, 1 + 1 + 1 + 1, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 56);
            // Shifting left and then right by 31 isolates bit 0 of the halfword at offset 56. For
            // example, 0x0003 gives 1 and 0x0002 gives 0. A clear bit skips the first FUN_0202C11C
            // call.
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 >>= 31;
            ctx.Z=(ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C03A, true);
            }
            else
            {
                // The arguments are object+60, R1 = 1 and R2 = R6 = 0. Before the call, 0 is
                // stored at base+44, the same address the next block writes 0x7FFF to.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C020, 1 + 1 + 1 + 1 + 1 + 1 + 1, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 60;
                ctx.R1 = 1;
                var @in2_11819 = 0u;
                var rd_11819 = ctx.R6+@in2_11819;
                ctx.N = ((int)rd_11819<0); ctx.Z=(rd_11819==0); ctx.C=(rd_11819<ctx.R6); ctx.V=((int)((ctx.R6^rd_11819)&(@in2_11819^rd_11819))<0); ctx.R2=rd_11819;
                Memory.Write32(ctx.R7 + 44,ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C11C, true);
                ctx.R14 = 0x0202C03B;
                Recomp.PushActiveCall(0x0202C03A);
                Funcs.FUN_0202C11C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C03A)) return;
            }
        // Both paths meet here. The code writes 0x7FFF to 0x4000480, then calls FUN_0202C11C on
        // the same block with R1 = 0 and R2 = 0 - 1 = 0xFFFFFFFF.
        L_0202C03A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C020, 1 + 1 + 1, true) + CPUTiming.FetchCycles(0x0202C040, 1 + 1 + 1 + 1 + 1 + 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C054);
            ctx.R1 = 0x7FFF;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C058);
            ctx.R0 = 0x4000480;
            // From here R5 points at offset 60 of the object rather than its start. The epilogue
            // restores the caller's R5.
            ctx.R5 = ctx.R5 + 60;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0;
            ctx.R0 = ctx.R5;
            var @in1_11836 = ctx.R1;
            var @in2_11837 = 1u;
            var rd_11837 = @in1_11836-@in2_11837;
            ctx.N = ((int)rd_11837<0); ctx.Z=(rd_11837==0); ctx.C=(@in1_11836>=@in2_11837); ctx.V=((int)((@in1_11836^@in2_11837)&(@in1_11836^rd_11837))<0); ctx.R2=rd_11837;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C11C, true);
            ctx.R14 = 0x0202C04D;
            Recomp.PushActiveCall(0x0202C04C);
            Funcs.FUN_0202C11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C04C)) return;
        L_0202C04C:
            uint r14_11839;
            // If the popped return address equals this label, the loop runs the epilogue again.
            // The two other in-function labels jump back into the body, and any other address
            // inside 0x0202BFC2..0x0202C05C is an error.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202C040, 1, true);
                var sp_11839 = ctx.R13;
                var tmp_11839 = sp_11839;
                ctx.R1 = Memory.Read32(tmp_11839);
                ctx.R2 = Memory.Read32(tmp_11839+4);
                ctx.R3 = Memory.Read32(tmp_11839+8);
                ctx.R4 = Memory.Read32(tmp_11839+12);
                ctx.R5 = Memory.Read32(tmp_11839+16);
                ctx.R6 = Memory.Read32(tmp_11839+20);
                ctx.R7 = Memory.Read32(tmp_11839+24);
                r14_11839 = Memory.Read32(tmp_11839+28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11839, 8, false);
                ctx.R13 = sp_11839 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_11839, (r14_11839 & 1) != 0);
                if ((r14_11839 & ~1u) != sra)
                {
                    if ((r14_11839 & ~1u) == 0x0202BFDC)
                        goto L_0202BFDC;
                    if ((r14_11839 & ~1u) == 0x0202C03A)
                        goto L_0202C03A;
                    if ((r14_11839 & ~1u) == 0x0202C04C)
                        continue;
                    if ((r14_11839 & ~1u) - 0x0202BFC2 < (0x0202C05C - 0x0202BFC2))
                        throw Recomp.JumpError("FUN_0202BFC0", 0x0202C04C, r14_11839);
                    var ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_11839);
                    Recomp.TailJump(ctx, ret, sra);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_11839&1u)<<5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 a pointer into the object: offset 104 when the word at offset 116 is
        /// nonzero, and offset 92 otherwise. For example, an object at 0x02100000 gives 0x02100068
        /// or 0x0210005C. R1 is left holding the word that was tested.
        /// </summary>
        public static void FUN_0202C05C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202C05C);
            var sra = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202C066)) goto L_0202C066;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C040, 1 + 1, true) + CPUTiming.FetchCycles(0x0202C060, 1, true);
            Recomp.NoteBlock(ctx, 0x0202C05C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202C05C);
            ctx.R1 = Loads.Word(ctx.R0 + 116);
            var @in1_11842 = ctx.R1;
            ctx.Z=(@in1_11842==0);
            // A zero word falls through to the label below, which builds the offset-92 pointer.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C066, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C060, 1 + 1, true);
                var @in1_11846 = ctx.R0;
                var @in2_11847 = 104u;
                var rd_11847 = @in1_11846+@in2_11847;
                ctx.N = ((int)rd_11847<0); ctx.Z=(rd_11847==0); ctx.C=(rd_11847<@in1_11846); ctx.V=((int)((@in1_11846^rd_11847)&(@in2_11847^rd_11847))<0); ctx.R0=rd_11847;
                // The return is a branch to LR itself, with no stack frame involved. If LR points
                // back into this function, the label or the error check handles it.
                var funcp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(funcp, (funcp & 1) != 0);
                if ((funcp & ~1u) != sra)
                {
                    if ((funcp & ~1u) == 0x0202C066)
                        goto L_0202C066;
                    if ((funcp & ~1u) - 0x0202C05E < (0x0202C06A - 0x0202C05E))
                        throw Recomp.JumpError("FUN_0202C05C", 0x0202C064, funcp);
                    var ret = ctx.R14;
                    Recomp.IndirectJump(ctx, funcp);
                    Recomp.TailJump(ctx, ret, sra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((ctx.R14&1u)<<5), 0xFF);
                return;
            }
        // The zero test reaches this label directly, and the loop runs the same return again
        // whenever LR equals the label's address.
        L_0202C066:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C060, 1 + 1, true);
                var @in1_11857 = ctx.R0;
                var @in2_11858 = 92u;
                var rd_11858 = @in1_11857+@in2_11858;
                ctx.N = ((int)rd_11858<0); ctx.Z=(rd_11858==0); ctx.C=(rd_11858<@in1_11857); ctx.V=((int)((@in1_11857^rd_11858)&(@in2_11858^rd_11858))<0); ctx.R0=rd_11858;
                var funcp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(funcp, (funcp & 1) != 0);
                if ((funcp & ~1u) != sra)
                {
                    if ((funcp & ~1u) == 0x0202C066)
                        continue;
                    if ((funcp & ~1u) - 0x0202C05E < (0x0202C06A - 0x0202C05E))
                        throw Recomp.JumpError("FUN_0202C05C", 0x0202C068, funcp);
                    var ret = ctx.R14;
                    Recomp.IndirectJump(ctx, funcp);
                    Recomp.TailJump(ctx, ret, sra);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((ctx.R14&1u)<<5), 0xFF);
        }

        /// <summary>
        /// Takes a pointer to four halfwords in R0 and an addend in R1, and writes derived values
        /// to memory-mapped addresses. It writes 0x7FFF7FFF to the base and base+4, halfword 4 to
        /// base-64, and one packed word to base-28. R4 is the only register saved; R0 ends holding
        /// the packed word.
        /// </summary>
        public static void FUN_0202C06C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202C06C);
            var sra = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C060, 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1, true) + 1 + CPUTiming.FetchCycles(0x0202C080, 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1, true);
            Recomp.NoteBlock(ctx, 0x0202C06C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202C06C);
            var sp = ctx.R13;
            var tmp = sp-8;
            Memory.Write32(tmp, ctx.R4);
            Memory.Write32(tmp+4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 2, true);
            ctx.R13 -= 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C098);
            ctx.R2 = 0x7FFF7FFF;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C09C);
            ctx.R3 = 0x40004C0;
            ctx.R4 = Loads.Halfword(ctx.R0 + 4);
            Memory.Write32(ctx.R3,ctx.R2);
            Memory.Write32(ctx.R3 + 4,ctx.R2);
            ctx.R2 = ctx.R3;
            // 0x40004C0 - 64 = 0x4000480.
            ctx.R2 = ctx.R2 - 64;
            Memory.Write32(ctx.R2,ctx.R4);
            ctx.R4 = Loads.Halfword(ctx.R0 + 2);
            ctx.R2 = Loads.Halfword(ctx.R0);
            // 0x40004C0 - 28 = 0x40004A4, which receives the packed word.
            ctx.R3 = ctx.R3 - 28;
            var @in1_11878 = ctx.R4;
            var @in2_11879 = ctx.R1;
            // This is halfword 2 plus R1. Only the low 8 bits of the sum survive the shift into
            // bits 24-31, so a sum of 0x0103 gives 0x03000000. The add updates V alone.
            var rd_11879 = @in1_11878+@in2_11879;
            ctx.V=((int)((@in1_11878^rd_11879)&(@in2_11879^rd_11879))<0); ctx.R1=rd_11879;
            ctx.R4 = ctx.R1 << 24;
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = 192;
            // A left shift by 16 moves bit 16 of the value into C before the shift.
            ctx.C = (ctx.R2 & 0x10000) != 0; ctx.R2 = ctx.R2 << 16;
            var @in1_11886 = ctx.R0;
            var @in2_11887 = ctx.R1;
            // The packed word is 192 | halfword 6 | (sum << 24) | (halfword 0 << 16). For example,
            // halfwords 1 and 3 at offsets 0 and 2, 0x10 at offset 6 and R1 = 0 give 0xD0 |
            // 0x03000000 | 0x00010000 = 0x030100D0. Halfword 0 values above 0xFF overlap the byte
            // taken from the sum.
            var rd_11887 = @in1_11886|@in2_11887;
            ctx.R0=rd_11887;
            var @in1_11890 = ctx.R0;
            var @in2_11891 = ctx.R4;
            var rd_11891 = @in1_11890|@in2_11891;
            ctx.R0=rd_11891;
            var @in1_11894 = ctx.R0;
            var @in2_11895 = ctx.R2;
            var rd_11895 = @in1_11894|@in2_11895;
            ctx.N = ((int)rd_11895<0); ctx.Z=(rd_11895==0); ctx.R0=rd_11895;
            Memory.Write32(ctx.R3,ctx.R0);
            var sp_11899 = ctx.R13;
            var tmp_11899 = sp_11899;
            ctx.R4 = Memory.Read32(tmp_11899);
            var r14_11899 = Memory.Read32(tmp_11899+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11899, 2, false);
            ctx.R13 = sp_11899 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_11899, (r14_11899 & 1) != 0);
            // This is the same return check as the other functions, with 0x0202C06E..0x0202C0A0 as
            // the range that counts as an error.
            if ((r14_11899 & ~1u) != sra)
            {
                if ((r14_11899 & ~1u) - 0x0202C06E < (0x0202C0A0 - 0x0202C06E))
                    throw Recomp.JumpError("FUN_0202C06C", 0x0202C096, r14_11899);
                var ret = ctx.R14;
                Recomp.IndirectJump(ctx, r14_11899);
                Recomp.TailJump(ctx, ret, sra);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((ctx.R14&1u)<<5), 0xFF);
        }
    }
}
