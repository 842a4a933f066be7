/*
 * Emulates a run of ARM7 guest code over a shared RecompContext. Registers and flags live in ctx,
 * guest memory is reached through Loads and Memory, and each block adds its cost to
 * Scheduler.Cycles. FUN_027E24E8 compares a stack word with a halfword at R6+4 and keeps a flag
 * word in the stack frame. It also fills a record at an address returned by FUN_038050B8 and
 * adjusts halfwords in the structure at R8, then picks an exit from those values. Most exits call
 * a further routine and then Recomp.TailJump. FUN_027E25D4 and static_2_027E25DC are two of those
 * exits, and both end in FUN_027E2910.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using static System.Runtime.Intrinsics.X86.Avx;
using static System.Runtime.Intrinsics.X86.Avx2;
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_027E24E8(RecompContext ctx) {
            Recomp.NoteEntry(0x027E24E8u);
            // Clears bit 0, the Thumb marker in ARM return addresses, so that TailJump gets a
            // plain return address.
            uint ret = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each address checked is the return point just after one of
            // the bl calls below. A match jumps to the label after that call, so the work before
            // it is not repeated.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E2514u)) goto L0;
                if (Recomp.TakePendingResume(0x027E2528u)) goto L1;
                if (Recomp.TakePendingResume(0x027E2540u)) goto L2;
                if (Recomp.TakePendingResume(0x027E2550u)) goto L3;
                if (Recomp.TakePendingResume(0x027E2590u)) goto L4;
                if (Recomp.TakePendingResume(0x027E25C0u)) goto L5; }
            Scheduler.Cycles += 20L;
            {
                Recomp.NoteBlock(ctx, 0x027E24E8u);
                // Once the accumulated cycles reach NextEvent, pending events are handled before
                // this block's instructions run.
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E24E8u);
            }
            {   // ldrh 	r1, [r6, #4]
                ctx.R1 = Loads.Halfword(ctx.R6 + 4); }
            {   // ldr 	r0, [r13, #0x2c]
                ctx.R0 = Loads.Word(ctx.R13 + 44); }
            {   // cmp 	r0, r1
                uint hi = ctx.R0; uint lo = ctx.R1; uint rr = unchecked(hi - lo);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                // C is the unsigned "no borrow" result. For example, R0=3 and R1=5 give C false.
                ctx.C = hi >= lo; ctx.V = (int)((hi ^ lo) & (hi ^ rr)) < 0; }
            // Carry clear means an unsigned lower result (R0 < R1). The routine then leaves
            // through static_2_027E2360 and goes no further.
            if(ctx.C == false) {
                Scheduler.Cycles += 22L;
                uint lr = ctx.R14;
                Funcs.static_2_027E2360(ctx);
                Recomp.TailJump(ctx, lr, ret);
                return;
            }
            Scheduler.Cycles += 30L;
            {   // ldr 	r0, [r13, #0x1c]
                ctx.R0 = Loads.Word(ctx.R13 + 28); }
            {   // mov 	r10, #0
                ctx.R10 = 0U; }
            {   // lsl 	r0, r0, #0x10
                // The left shift by 16 followed by the right shift by 16 keeps only the low
                // halfword. For example, 0x12345678 becomes 0x5678 in R1.
                ctx.R0 <<= 16; }
            {   // lsr 	r1, r0, #0x10
                ctx.R1 = ctx.R0 >> 16; }
            {   // mov 	r0, r10
                ctx.R0 = ctx.R10; }
            {   // mov 	r7, #0xe
                ctx.R7 = 0x0eU; }
            Scheduler.Cycles += 22L;
            {   // bl
                // R14 is set to the return address exactly as a real bl would set it. That same
                // address is pushed as the active call and is the resume key tested at entry.
                ctx.R14 = 0x027E2514u;
                Recomp.PushActiveCall(0x027E2514u);
                Funcs.FUN_027E80C4(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and this return point cannot be resumed here, the
                // method returns at once and skips the rest of the body.
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2514u))
                return; }
            L0: ;
            Scheduler.Cycles += 22L;
            {   // ldrh 	r0, [r6]
                ctx.R0 = Loads.Halfword(ctx.R6); }
            {   // cmp 	r0, #0
                uint hi = ctx.R0; uint lo = 0U; uint rr = unchecked(hi - lo);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.C = hi >= lo; ctx.V = (int)((hi ^ lo) & (hi ^ rr)) < 0; }
            // A nonzero halfword at R6 writes 1 into the stack word at R13+40. A zero halfword
            // leaves that word as it was. The word is read again after FUN_037FE584 and before the
            // final exits.
            if(ctx.Z == false) {
                // movne 	r0, #1
                ctx.R0 = 1U; }
            if(ctx.Z == false) {
                Scheduler.Cycles += 14L;
                // strne 	r0, [r13, #0x28]
                Memory.Write32(ctx.R13 + 40, ctx.R0); }
            Scheduler.Cycles += 4L;
            {   // bl
                ctx.R14 = 0x027E2528u;
                Recomp.PushActiveCall(0x027E2528u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2528u))
                return; }
            L1: ;
            Scheduler.Cycles += 80L;
            {   // strh 	r7, [r0]
                // R0 holds the address returned by FUN_038050B8. The record written there gets
                // halfwords 0x0E at +0, 0 (R10) at +2 and 0x0B at +4, and R6 at +8.
                Memory.Write16(ctx.R0, (ushort)ctx.R7); }
            {   // strh 	r10, [r0, #2]
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R10); }
            {   // mov 	r1, #0xb
                ctx.R1 = 0x0bU; }
            {   // strh 	r1, [r0, #4]
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1); }
            {   // str 	r6, [r0, #8]
                Memory.Write32(ctx.R0 + 8, ctx.R6); }
            Scheduler.Cycles += 4L;
            {   // bl
                ctx.R14 = 0x027E2540u;
                Recomp.PushActiveCall(0x027E2540u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2540u))
                return; }
            L2: ;
            Scheduler.Cycles += 32L;
            {   // ldrh 	r0, [r8, #0x70]
                ctx.R0 = Loads.Halfword(ctx.R8 + 112); }
            {   // eor 	r0, r0, #1
                // Flips only bit 0 of the halfword at R8+0x70. For example, 0 becomes 1, 1 becomes
                // 0 and 5 becomes 4.
                ctx.R0 ^= 1U; }
            {   // strh 	r0, [r8, #0x70]
                Memory.Write16(ctx.R8 + 112, (ushort)ctx.R0); }
            Scheduler.Cycles += 4L;
            {   // bl
                ctx.R14 = 0x027E2550u;
                Recomp.PushActiveCall(0x027E2550u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2550u))
                return; }
            L3: ;
            Scheduler.Cycles += 70L;
            {   // ldr 	r1, [r13, #0x28]
                ctx.R1 = Loads.Word(ctx.R13 + 40); }
            {   // cmp 	r1, #0
                // Only Z is updated here, because the three conditional steps that follow test Z
                // alone.
                ctx.Z = ctx.R1 == 0; }
            // Only when the flag word is zero is the signed halfword at R8+0x62 decremented, with
            // no floor. For example, 0 is stored back as 0xFFFF, which reads as -1.
            if(ctx.Z == true) {
                Scheduler.Cycles += 2L;
                // ldrsheq 	r1, [r8, #0x62]
                ctx.R1 = Loads.SignedHalfword(ctx.R8 + 98); }
            if(ctx.Z == true) {
                // subeq 	r1, r1, #1
                ctx.R1 = unchecked(ctx.R1 - 1U); }
            if(ctx.Z == true) {
                Scheduler.Cycles += 14L;
                // strheq 	r1, [r8, #0x62]
                Memory.Write16(ctx.R8 + 98, (ushort)ctx.R1); }
            {   // ldrsh 	r1, [r8, #0x64]
                ctx.R1 = Loads.SignedHalfword(ctx.R8 + 100); }
            {   // cmp 	r1, #0
                // C is left untouched because the GT test that follows uses only Z, N and V.
                uint rr = unchecked(ctx.R1 - 0u);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ rr)) < 0; }
            // GT means signed greater than zero. For example, 3 at R8+0x64 is stored back as 2,
            // while 0 or a negative value stays as it is.
            if(ctx.Z == false && ctx.N == ctx.V) {
                // subgt 	r1, r1, #1
                ctx.R1 = unchecked(ctx.R1 - 1U); }
            if(ctx.Z == false && ctx.N == ctx.V) {
                Scheduler.Cycles += 14L;
                // strhgt 	r1, [r8, #0x64]
                Memory.Write16(ctx.R8 + 100, (ushort)ctx.R1); }
            {   // ldrsh 	r1, [r8, #0x62]
                ctx.R1 = Loads.SignedHalfword(ctx.R8 + 98); }
            {   // cmp 	r1, #0
                uint rr = unchecked(ctx.R1 - 0u);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.C = ctx.R1 >= 0; ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ rr)) < 0; }
            // This chain reads the values just updated above. R6 ends up 1 only when both R8+0x62
            // and R8+0x64 are signed positive, and 0 otherwise. For example, values 2 and 0 give
            // R6=0.
            if(ctx.Z == false && ctx.N == ctx.V) {
                Scheduler.Cycles += 2L;
                // ldrshgt 	r1, [r8, #0x64]
                ctx.R1 = Loads.SignedHalfword(ctx.R8 + 100); }
            if(ctx.Z == false && ctx.N == ctx.V) {
                // cmpgt 	r1, #0
                uint rr = unchecked(ctx.R1 - 0u);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.C = ctx.R1 >= 0; ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ rr)) < 0; }
            if(ctx.Z == false && ctx.N == ctx.V) {
                // movgt 	r6, #1
                ctx.R6 = 1U; }
            if(ctx.Z == true || ctx.N != ctx.V) {
                // movle 	r6, #0
                ctx.R6 = 0U; }
            Scheduler.Cycles += 4L;
            {   // bl
                ctx.R14 = 0x027E2590u;
                Recomp.PushActiveCall(0x027E2590u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2590u))
                return; }
            L4: ;
            Scheduler.Cycles += 8L;
            {   // cmp 	r6, #0
                uint rr = unchecked(ctx.R6 - 0u);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.C = ctx.R6 >= 0; ctx.V = (int)((ctx.R6 ^ 0u) & (ctx.R6 ^ rr)) < 0; }
            // With R6 zero the routine leaves through FUN_027E2910. The record-passing path below
            // is skipped.
            if(ctx.Z == true) {
                Scheduler.Cycles += 22L;
                uint lr = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, lr, ret);
                return;
            }
            Scheduler.Cycles += 32L;
            {   // ldr 	r0, [r13, #0x28]
                ctx.R0 = Loads.Word(ctx.R13 + 40); }
            {   // cmp 	r0, #1
                // Only Z is set, comparing the flag word with 1. The ldrh that follows does not
                // change flags, so the test after it still sees this result.
                uint t_v = ctx.R0 - 1U; ctx.Z = t_v == 0; }
            // A flag word of 1 takes R6 from the halfword at R9+16. Any other value takes the word
            // at literal address 0x027E281C instead.
            if(ctx.Z == true) {
                Scheduler.Cycles += 2L;
                // ldrheq 	r6, [r9, #0x10]
                ctx.R6 = Loads.Halfword(ctx.R9 + 16); }
            {   // ldrh 	r0, [r8, #0x44]
                ctx.R0 = Loads.Halfword(ctx.R8 + 68); }
            if(ctx.Z == false) {
                Scheduler.Cycles += 2L;
                // ldrne 	r6, [pc]
                ctx.R6 = Loads.Word(0x027E281Cu); }
            {   // cmp 	r0, #0
                uint hi = ctx.R0; uint lo = 0U; uint rr = unchecked(hi - lo);
                ctx.N = (int)rr < 0; ctx.Z = rr == 0;
                ctx.C = hi >= lo; ctx.V = (int)((hi ^ lo) & (hi ^ rr)) < 0; }
            // When the halfword at R8+0x44 is zero, R6 goes to static_2_027E25DC as the argument
            // of FUN_027E2A28. Otherwise the path continues to FUN_037FDE80.
            if(ctx.Z == true) {
                Scheduler.Cycles += 22L;
                uint lr = ctx.R14;
                Funcs.static_2_027E25DC(ctx);
                Recomp.TailJump(ctx, lr, ret);
                return;
            }
            Scheduler.Cycles += 14L;
            {   // ldr 	r7, [pc]
                // R7 keeps the literal word so it can be passed in R0 both to FUN_037FDE80 and,
                // after that call, to FUN_027E25D4.
                ctx.R7 = Loads.Word(0x027E2820u); }
            {   // mov 	r0, r7
                ctx.R0 = ctx.R7; }
            Scheduler.Cycles += 4L;
            {   // bl
                ctx.R14 = 0x027E25C0u;
                Recomp.PushActiveCall(0x027E25C0u);
                Funcs.FUN_037FDE80(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E25C0u))
                return; }
            L5: ;
            Scheduler.Cycles += 40L;
            {   // str 	r6, [r13]
                // Under the standard ARM calling convention, the word at the stack pointer is the
                // fifth argument. Here it is R6, alongside R0 to R3 set below.
                Memory.Write32(ctx.R13, ctx.R6); }
            {   // mov 	r0, r7
                ctx.R0 = ctx.R7; }
            {   // ldr 	r1, [r8, #0x48]
                ctx.R1 = Loads.Word(ctx.R8 + 72); }
            {   // ldr 	r2, [r8, #0x4c]
                ctx.R2 = Loads.Word(ctx.R8 + 76); }
            {   // ldr 	r3, [pc]
                ctx.R3 = Loads.Word(0x027E2824u); }
            // Control passes on directly to FUN_027E25D4 with the registers just loaded. That
            // routine makes the FUN_037FDD9C call and then the final exit.
            Funcs.FUN_027E25D4(ctx);
        }
            public static void FUN_027E25D4(RecompContext ctx) {
            Recomp.NoteEntry(0x027E25D4u);
            uint ret = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x027E25D8 skips the call block and goes straight to the jump
            // into FUN_027E2910.
            if(Recomp.HasPendingResume == false || Recomp.TakePendingResume(0x027E25D8u) == false) {
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x027E25D4u);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E25D4u);
                Scheduler.Cycles += 4L;
                {   // bl
                    ctx.R14 = 0x027E25D8u;
                    Recomp.PushActiveCall(0x027E25D8u);
                    Funcs.FUN_037FDD9C(ctx);
                    Recomp.PopActiveCall();
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E25D8u))
                    return;
                }
            }
            Scheduler.Cycles += 4L;
            // b
            Scheduler.Cycles += 22L;
            {
                uint lr = ctx.R14;
                // Whether or not a resume took place, every path that does not return early during
                // unwinding ends here.
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, lr, ret);
            }
        }
        public static void static_2_027E25DC(RecompContext ctx) {
            Recomp.NoteEntry(0x027E25DCu);
            uint ret = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x027E25E4 skips the call to FUN_027E2A28 and goes straight to
            // the final jump.
            if(Recomp.HasPendingResume == false || Recomp.TakePendingResume(0x027E25E4u) == false) {
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027E25DCu);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E25DCu);
                {   // mov 	r0, r6
                    // R6 was chosen earlier in FUN_027E24E8 from either R9+16 or the literal word.
                    // It is passed as the argument in R0.
                    ctx.R0 = ctx.R6; }
                Scheduler.Cycles += 22L;
                {   // bl
                    ctx.R14 = 0x027E25E4u;
                    Recomp.PushActiveCall(0x027E25E4u);
                    Funcs.FUN_027E2A28(ctx);
                    Recomp.PopActiveCall();
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E25E4u))
                    return;
                }
            }
            Scheduler.Cycles += 4L;
            // b
            Scheduler.Cycles += 22L;
            {
                uint lr = ctx.R14;
                // This is the same closing path as FUN_027E25D4: FUN_027E2910 followed by TailJump
                // to the return address.
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, lr, ret);
            }
        }
        }
    }
}
