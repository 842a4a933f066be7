/*
 * Three Thumb routines run against a shared RecompContext. Each one mirrors guest registers, flags
 * and the stack in ctx, and adds the cost of each instruction group to Cycles. The first routine
 * calls a helper. When the word at 0x0227ad78+16 is zero and the pointer at +64 is set, it makes
 * one indirect call per record in an array, then clears +64, calls a closing routine and returns
 * 1. The second routine clears the same +64 word, calls one routine and returns its own argument.
 * The third returns the median of three signed bytes. Each routine can be re-entered part-way
 * through via TakePendingResume labels.
 */
#pragma warning disable CS8625,IDE1006

using System;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Sets up a 16-byte frame and keeps the incoming R0. Two words in the block at
            /// 0x0227ad78 then decide whether the per-record loop runs. Every normal path clears
            /// +64, passes the kept R0 to FUN_020A4490 and returns R0 = 1.
            /// </summary>
            public static void FUN_020D1830(RecompContext ctx) // 0x020D1830 size=0x64
            {
                NoteEntry(0x020D1830u);
                // Caller's return address with the Thumb bit removed. If the final pop yields a
                // different address, it goes to one of five internal labels. If it falls elsewhere
                // in 0x020d1832–0x020d1893 it throws JumpError. Otherwise it goes to IndirectJump
                // and TailJump.
                var pc_bit0 = ctx.R14 & ~1u;
                // A pending resume enters the block after the matching call or branch and skips
                // the prologue, so the frame and registers must already be in place.
                if (HasPendingResume)
                {// [0x020d1830]
                    if (TakePendingResume(0x020d183a)) goto resume_020d183a;
                    if (TakePendingResume(0x020d1854)) goto resume_020d1854;
                    if (TakePendingResume(0x020d185c)) goto resume_020d185c;
                    if (TakePendingResume(0x020d1864)) goto resume_020d1864;
                    if (TakePendingResume(0x020d186c)) goto resume_020d186c;
                    if (TakePendingResume(0x020d1870)) goto resume_020d1870;
                    if (TakePendingResume(0x020d187a)) goto resume_020d187a;
                    if (TakePendingResume(0x020d187c)) goto resume_020d187c;
                    if (TakePendingResume(0x020d1888)) goto resume_020d1888;
                }
                Cycles += FetchCycles(0x020d1820U, 5, true);
                
                // push {r3, r4, r5, r6, r7, lr}
                NoteBlock(ctx, 0x020d1830u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020d1830u);
                {
                    // Six words go below SP, with R3 at the lowest address and R14 at the highest.
                    // For example, SP 0x1000 puts R3 at 0x0FE8 and R14 at 0x0FFC.
                    var addr = ctx.R13 - 4 * 6;
                    Write32(addr + 4 * 0, ctx.R3);
                    Write32(addr + 4 * 1, ctx.R4);
                    Write32(addr + 4 * 2, ctx.R5);
                    Write32(addr + 4 * 3, ctx.R6);
                    Write32(addr + 4 * 4, ctx.R7);
                    Write32(addr + 4 * 5, ctx.R14);
                    Cycles -= SequentialSaving(addr, 6, true);
                    ctx.R13 = addr;
                }
                
                // sub sp, #0x10
                ctx.R13 = ctx.R13 - 16u;
                
                // mov r4, r0
                {var a = ctx.R0; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R4 = c;}
                
                // R4 holds the argument across this call, because R0 comes back with whatever
                // FUN_020A532C leaves in it.
                Cycles += JumpCycles(0x020a532cU, true);
                // The return address has bit 0 set to mark a Thumb return. PushActiveCall records
                // the untagged address so an unwind can resume here.
                ctx.R14 = 0x020d183bu;
                PushActiveCall(0x020d183au);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // If an unwind is in progress and this frame is not its target, the method returns
                // at once so the unwind continues upward.
                if (IsUnwinding && !TryResumeAt(0x020d183au)) return;
                resume_020d183a:
                
                Cycles += FetchCycles(0x020d1820U, 3, true) + FetchCycles(0x020d1840U, 5, true);
                // After this block, sp+0 and sp+8 hold R0 as FUN_020A532C left it, and sp+4 and
                // sp+12 hold the original argument. The value at sp+4 is read back before the last
                // call.
                Write32(ctx.R13 + (int)12, ctx.R4);
                Write32(ctx.R13 + (int)4, ctx.R4);
                Cycles += ReadWordCycles(0x020d1890u);
                // Base of the shared block, loaded from the literal pool; ReadWordCycles charges
                // that pool read.
                ctx.R4 = 0x0227ad78u;
                Write32(ctx.R13 + (int)8, ctx.R0);
                ctx.R1 = Word(ctx.R4 + (int)16);
                Write32(ctx.R13 + (int)0, ctx.R0);
                {var a = ctx.R1; var b = 0u; var c = a - b; ctx.Z = c == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                // A non-zero word at +16 skips the loop and three of the helper calls. The tail is
                // reached with R1 still holding that word, and FUN_020A4490 receives it.
                if (!ctx.Z) {Cycles += JumpCycles(0x020d187cU, true); goto resume_020d187c;}
                Cycles += FetchCycles(0x020d1840U, 3, true);
                
                ctx.R0 = Word(ctx.R4 + (int)64);
                {var a = ctx.R0; var b = 0u; var c = a - b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                // A zero pointer at +64 also skips the loop, but it enters the tail at the step
                // that sets R1 to 1.
                if (ctx.Z) {Cycles += JumpCycles(0x020d187aU, true); goto resume_020d187a;}
                Cycles += FetchCycles(0x020d1840U, 2, true);
                
                Cycles += JumpCycles(0x0202489cU, true);
                ctx.R14 = 0x020d1855u;
                PushActiveCall(0x020d1854u);
                Funcs.FUN_0202489C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020d1854u)) return;
                resume_020d1854:
                
                Cycles += FetchCycles(0x020d1840U, 4, true);
                // +64 is read again after FUN_0202489C and kept in R7. R7 is the first record, and
                // it is passed to both FUN_02026E04 and FUN_02026CE8.
                ctx.R7 = Word(ctx.R4 + (int)64);
                {var a = ctx.R7; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                Cycles += JumpCycles(0x02026e04U, true);
                ctx.R14 = 0x020d185du;
                PushActiveCall(0x020d185cu);
                Funcs.FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020d185cu)) return;
                resume_020d185c:
                
                Cycles += FetchCycles(0x020d1840U, 2, true) + FetchCycles(0x020d1860U, 2, true);
                ctx.R4 = ctx.R7;
                // The pointer FUN_02026E04 returns gives the record stride at offset 0 (into R6)
                // and the record count at offset 4 (into R5).
                ctx.R6 = Word(ctx.R0);
                ctx.R5 = Word(ctx.R0 + (int)4);
                Cycles += JumpCycles(0x020d1870U, true);
                // The count is tested before the first pass, so a count of 0 makes no indirect
                // calls.
                goto resume_020d1870;
                resume_020d1864:
                Cycles += FetchCycles(0x020d1860U, 4, true);
                // The loop head is its own block, so HandleEvents gets a chance to run once per
                // record.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020d1864u);
                if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020d1864u);
                {var a = ctx.R4; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                // A record's first word points to a table whose first word is the target. For
                // example, a record at 0x2000 holding 0x3000, with 0x3000 holding 0x02040001,
                // gives LookupFunc(0x02040001), charged as a Thumb jump, with R0 = 0x2000.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1);
                {var b = ctx.R1; ctx.R14 = 0x020d186du; Cycles += JumpCycles(b, (b & 1u) != 0); ctx.R14 = 0x020d186du; LibRecomp.ARM9.Recomp.LookupFunc(b).Invoke(ctx);}
                if (IsUnwinding && !TryResumeAt(0x020d186cu)) return;
                resume_020d186c:
                
                Cycles += FetchCycles(0x020d1860U, 2, true);
                // Steps to the next record. Base 0x2000, stride 0x10 and count 3 visit 0x2000,
                // 0x2010 and 0x2020.
                ctx.R4 = ctx.R4 + ctx.R6;
                ctx.R5 = ctx.R5 - 1;
                resume_020d1870:
                
                Cycles += FetchCycles(0x020d1860U, 2, true);
                // Only Z is set, which is all the branch reads. R5 counts down as an unsigned
                // value.
                ctx.Z = ctx.R5 == 0;
                if (!ctx.Z) {Cycles += JumpCycles(0x020d1864U, true); goto resume_020d1864;}
                Cycles += FetchCycles(0x020d1860U, 3, true);
                {var a = ctx.R7; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                Cycles += JumpCycles(0x02026ce8U, true);
                ctx.R14 = 0x020d187bu;
                PushActiveCall(0x020d187au);
                // Runs after every record has been visited, with the same R7 pointer that
                // FUN_02026E04 received.
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020d187au)) return;
                resume_020d187a:
                
                Cycles += FetchCycles(0x020d1860U, 1, true);
                // On this path R1 becomes 1, while the early exit on +16 leaves that word in R1.
                ctx.R1 = 1u;
                resume_020d187c:
                
                Cycles += FetchCycles(0x020d1860U, 2, true) + FetchCycles(0x020d1880U, 4, true);
                Cycles += ReadWordCycles(0x020d1890u);
                // Every path clears +64, so a repeat call skips the loop unless a new pointer has
                // been stored there.
                ctx.R0 = 0x0227ad78u;
                {var b = 0u; ctx.N = (int)b < 0; ctx.Z = b == 0; ctx.R2 = b;}
                Write32(ctx.R0 + (int)64, ctx.R2);
                // Reloads the original argument from sp+4 because R0 was reused.
                ctx.R0 = Word(ctx.R13 + (int)4);
                
                Cycles += JumpCycles(0x020a4490U, true);
                ctx.R14 = 0x020d1889u;
                PushActiveCall(0x020d1888u);
                Funcs.FUN_020A4490(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020d1888u)) return;
                resume_020d1888:
                
                Cycles += 1L + FetchCycles(0x020d1880U, 3, true);
                
                // movs r0, #1
                {var b = 1u; ctx.N = (int)b < 0; ctx.Z = b == 0; ctx.R0 = b;}
                
                // add sp, #0x10
                ctx.R13 = ctx.R13 + 16u;
                
                // pop {r3, r4, r5, r6, r7, pc}
                uint __pc;
                {var addr = ctx.R13; ctx.R3 = Read32(addr + 4 * 0); ctx.R4 = Read32(addr + 4 * 1); ctx.R5 = Read32(addr + 4 * 2); ctx.R6 = Read32(addr + 4 * 3); ctx.R7 = Read32(addr + 4 * 4); __pc = Read32(addr + 4 * 5); Cycles -= SequentialSaving(addr, 6, false); ctx.R13 = addr + 4 * 6; Cycles += JumpCycles(__pc, (__pc & 1) != 0); if ((__pc & ~1u) != pc_bit0) { var bc = __pc & ~1u; switch (bc) { case 0x020d1864: goto resume_020d1864; case 0x020d186c: goto resume_020d186c; case 0x020d1870: goto resume_020d1870; case 0x020d187a: goto resume_020d187a; case 0x020d187c: goto resume_020d187c; } if ((__pc & ~1u) - 0x020d1832 < 0x62) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D1830", 0x020d188cU, __pc); var r14 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pc); LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0); }}
                // Clears CPSR bit 5, the Thumb bit, and sets it from bit 0 of the return address.
                // the return address=0x020d1889 sets it, and an even return address clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__pc & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Stores 0 into +64 of the block at 0x0227ad78. It then calls FUN_020D1298 with the
            /// original R0, R1 = block base and R2 = 0, and returns R0 set from the saved R4.
            /// </summary>
            public static void FUN_020D1894(RecompContext ctx) // 0x020D1894 size=0x18
            {
                NoteEntry(0x020D1894u);
                var pc_bit0 = ctx.R14 & ~1u;
                uint R13_lc, addr, R0_lc, R1_lc, R4_lc;
                // The prologue runs unless the pending resume targets 0x020d18a2, the return point
                // of FUN_020D1298. A resume there goes straight to setting R0 and popping.
                if (!HasPendingResume || !TakePendingResume(0x020d18a2))
                {// [0x020d1894]
                    Cycles += FetchCycles(0x020d1880U, 6, true) + FetchCycles(0x020d18a0U, 1, true); // push {r4, lr}
                    NoteBlock(ctx, 0x020d1894u);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020d1894u);
                    R13_lc = ctx.R13;
                    addr = R13_lc - 4 * 2;
                    Write32(addr + 4 * 0, ctx.R4);
                    Write32(addr + 4 * 1, ctx.R14);
                    Cycles -= SequentialSaving(addr, 2, true);
                    // The 8-byte frame holds R4 at the lower word and the return address above it.
                    ctx.R13 = R13_lc - 8u;
                    Cycles += ReadWordCycles(0x020d18a8U);
                    ctx.R1 = 0x0227ad78u;
                    ctx.R2 = 0u;
                    
                    // mov r4, r0
                    R0_lc = ctx.R0;
                    {var a = R0_lc; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R4 = c;}
                    
                    R1_lc = ctx.R1;
                    // Does the same clear that ends FUN_020D1830's tail, but here it happens
                    // before the call.
                    Write32(R1_lc + (int)64, ctx.R2);
                    Cycles += JumpCycles(0x020d1298U, true);
                    
                    ctx.R14 = 0x020d18a3u;
                    PushActiveCall(0x020d18a2u);
                    Funcs.FUN_020D1298(ctx);
                    PopActiveCall();
                    // An unwind that does not resume here returns without running the epilogue.
                    if (IsUnwinding && !TryResumeAt(0x020d18a2u)) return;
                }
                
                Cycles += 1L + FetchCycles(0x020d18a0U, 2, true);
                
                // R0 is taken from R4, which held the argument before the call.
                R4_lc = ctx.R4;
                {var b = 0u; var a = R4_lc; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                // pop {r4, pc}
                R13_lc = ctx.R13;
                addr = R13_lc;
                ctx.R4 = Read32(addr + 4 * 0);
                var pc_2 = Read32(addr + 4 * 1);
                Cycles -= SequentialSaving(addr, 2, false);
                ctx.R13 = R13_lc + 8u;
                Cycles += JumpCycles(pc_2, (pc_2 & 1) != 0);
                // This routine has no internal branch targets. Any other return address in
                // 0x020d1896–0x020d18ab throws JumpError; one outside that range goes to
                // IndirectJump and TailJump.
                if ((pc_2 & ~1u) != pc_bit0)
                {
                    if ((pc_2 & ~1u) - 0x020d1896 < 0x16) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D1894", 0x020d18a4U, pc_2);
                    var r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_2 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Leaf routine with no stack frame. It loads a signed byte through each of R0, R1 and
            /// R2 and returns the median in R0.
            /// </summary>
            public static void FUN_020D18AC(RecompContext ctx) // 0x020D18AC size=0x70
            {
                NoteEntry(0x020D18ACu);
                var pc_bit0 = ctx.R14 & ~1u;
                // A pending resume can land on any of the four branch-target blocks, which expect
                // the bytes to be in the registers already.
                if (HasPendingResume)
                {// [0x020d18ac]
                    if (TakePendingResume(0x020d18c0)) goto resume_020d18c0;
                    if (TakePendingResume(0x020d18c8)) goto resume_020d18c8;
                    if (TakePendingResume(0x020d18d0)) goto resume_020d18d0;
                    if (TakePendingResume(0x020d18d6)) goto resume_020d18d6;
                }
                Cycles += FetchCycles(0x020d18a0U, 6, true);
                
                NoteBlock(ctx, 0x020d18acu);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020d18acu);
                
                ctx.R3 = 0u;
                // R3 is zero, so each register is the whole address. The (sbyte) cast
                // sign-extends, so byte 0xFF becomes 0xFFFFFFFF (-1) and sorts below 0.
                ctx.R2 = (uint)(sbyte)Read8(ctx.R2 + ctx.R3);
                ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R3);
                
                {var a = ctx.R1; var b = ctx.R2; var c = a - b; ctx.N = (int)c < 0; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                
                // Loaded after the compare; the load sets no flags, so N and V survive.
                ctx.R0 = (uint)(sbyte)Read8(ctx.R0 + ctx.R3);
                
                // N == V is the signed >= test: R1 >= R2 goes to 18c8.
                if (ctx.N == ctx.V) {Cycles += JumpCycles(0x020d18c8U, true); goto resume_020d18c8;}
                Cycles += FetchCycles(0x020d18a0U, 2, true);
                
                {var a = ctx.R0; var b = ctx.R1; var c = a - b; ctx.N = (int)c < 0; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                
                // Here R1 < R2. If R0 >= R1 the result is min(R0, R2) at 18c0; otherwise R0 < R1 <
                // R2 and R1 is returned.
                if (ctx.N == ctx.V) {Cycles += JumpCycles(0x020d18c0U, true); goto resume_020d18c0;}
                Cycles += FetchCycles(0x020d18a0U, 2, true);
                
                {var b = 0u; var a = ctx.R1; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                {var b = ctx.R14; Cycles += JumpCycles(b, (b & 1u) != 0); if ((b & ~1u) != pc_bit0) { var bc = b & ~1u; switch (bc) { case 0x020d18c0: goto resume_020d18c0; case 0x020d18c8: goto resume_020d18c8; case 0x020d18d0: goto resume_020d18d0; case 0x020d18d6: goto resume_020d18d6; } if ((b & ~1u) - 0x020d18ae <  0x2a) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D18AC", 0x020d18beU, b); var r14 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, b); LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0); }}
                // The Thumb bit comes from bit 0 of R14, the bx target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Reached when R1 < R2 and R0 >= R1. Bytes 5, 1, 3 in R0, R1, R2 give R0 = 5 > 3, so 3
            // is returned.
            resume_020d18c0:
                Cycles += FetchCycles(0x020d18c0U, 2, true);
                
                {var a = ctx.R0; var b = ctx.R2; var c = a - b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                
                // Z or N != V is signed <=, so R0 <= R2 keeps R0 and exits through 18d6.
                if (ctx.Z || ctx.N != ctx.V) {Cycles += JumpCycles(0x020d18d6U, true); goto resume_020d18d6;}
                Cycles += FetchCycles(0x020d18c0U, 2, true);
                
                {var a = ctx.R2; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                {var b = ctx.R14; Cycles += JumpCycles(b, (b & 1u) != 0); if ((b & ~1u) != pc_bit0) { var bc = b & ~1u; switch (bc) { case 0x020d18c0: goto resume_020d18c0; case 0x020d18c8: goto resume_020d18c8; case 0x020d18d0: goto resume_020d18d0; case 0x020d18d6: goto resume_020d18d6; } if ((b & ~1u) - 0x020d18ae <  0x2a) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D18AC", 0x020d18c6U, b); var r14 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, b); LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0); }}
                
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Reached when R1 >= R2. Bytes -2, 7, 4 give R0 = -2 < 4, so R2 = 4 is returned.
            resume_020d18c8:
                Cycles += FetchCycles(0x020d18c0U, 2, true);
                
                {var a = ctx.R0; var b = ctx.R2; var c = a - b; ctx.N = (int)c < 0; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                
                // R0 >= R2 goes on to compare R0 with R1; otherwise R0 < R2 <= R1 and R2 is
                // returned.
                if (ctx.N == ctx.V) {Cycles += JumpCycles(0x020d18d0U, true); goto resume_020d18d0;}
                Cycles += FetchCycles(0x020d18c0U, 2, true);
                
                {var a = ctx.R2; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
                
                {var b = ctx.R14; Cycles += JumpCycles(b, (b & 1u) != 0); if ((b & ~1u) != pc_bit0) { var bc = b & ~1u; switch (bc) { case 0x020d18c0: goto resume_020d18c0; case 0x020d18c8: goto resume_020d18c8; case 0x020d18d0: goto resume_020d18d0; case 0x020d18d6: goto resume_020d18d6; } if ((b & ~1u) - 0x020d18ae <  0x2a) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D18AC", 0x020d18ceU, b); var r14 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, b); LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0); }}
                
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Here both R0 and R1 are >= R2, so the result is min(R0, R1): R0 if R0 <= R1, else
            // R1.
            resume_020d18d0:
                Cycles += FetchCycles(0x020d18c0U, 2, true);
                {var a = ctx.R0; var b = ctx.R1; var c = a - b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ c)) < 0;}
                if (ctx.Z || ctx.N != ctx.V) {Cycles += JumpCycles(0x020d18d6U, true); goto resume_020d18d6;}
                Cycles += FetchCycles(0x020d18c0U, 1, true);
                {var a = ctx.R1; var b = 0u; var c = a + b; ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (b ^ c)) < 0; ctx.R0 = c;}
            // Shared exit with R0 already set. A return address other than the entry R14 goes to a
            // label, to JumpError inside 0x020d18ae–0x020d18d7, or to IndirectJump.
            resume_020d18d6:
                Cycles += FetchCycles(0x020d18c0U, 1, true);
                {var b = ctx.R14; Cycles += JumpCycles(b, (b & 1u) != 0); if ((b & ~1u) != pc_bit0) { var bc = b & ~1u; switch (bc) { case 0x020d18c0: goto resume_020d18c0; case 0x020d18c8: goto resume_020d18c8; case 0x020d18d0: goto resume_020d18d0; case 0x020d18d6: goto resume_020d18d6; } if ((b & ~1u) - 0x020d18ae <  0x2a) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D18AC", 0x020d18d6U, b); var r14 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, b); LibRecomp.ARM9.Recomp.TailJump(ctx, r14, pc_bit0); }}
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
